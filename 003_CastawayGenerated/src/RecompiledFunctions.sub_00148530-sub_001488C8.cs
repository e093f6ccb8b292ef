/*
 * Implements a group of routines that work on objects held in the ram buffer through a CpuContext.
 * Register 29 serves as the stack pointer, register 31 as the return address, registers 4 to 6 as
 * arguments and register 2 as the result, and register 0 is used as the zero value, so adding it
 * copies. Each routine except sub_00148868 reserves a stack frame, spills the registers it reuses
 * plus the return address, and restores them before handing control to RuntimeDispatcher.OnReturn.
 * Several routines reach behaviour through a table whose pointer sits at object offset 32. Each
 * table entry pairs a signed 16-bit adjustment with a target word four bytes later, and the target
 * is invoked through CallIndirect with register 4 set to the object plus that adjustment.
 * sub_00148600 and sub_00148708 touch the same field offsets, and sub_00148878 and sub_001488C8
 * combine a byte with the result of the same table slot.
 */
using Castaway.Core;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.CompilerServices;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00148530(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the method returns at once, before any frame is built or
        // register changed; every method here starts this way.
        if (RuntimeDispatcher.CheckEntry(0x148530u, ctx, ram)) return;
        // Reserves 32 bytes: the return address goes at offset 0 and the 128-bit register 16 at
        // offset 16, and both are restored before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Write128(ctx, ram, (uint)ctx->GetU32(29) + 16, ctx->GetVec(16));
        Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x148544u);
        // Register 16 keeps the first argument across the call to sub_00138D58, which receives the
        // argument registers unchanged.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_00138D58(ctx, ram);
        // The result does not come from sub_00138D58. Register 2 becomes the word at object offset
        // 16, and register 3 becomes the word at offset 16 of that inner object.
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(16) + 16));
        ctx->SetU64(31, Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(2) + 16));
        // Field 40 is cleared and field 36 receives object->[16]->[16], while register 2 returns
        // the intermediate pointer object->[16].
        Write32(ctx, ram, (uint)ctx->GetU32(16) + 40, ctx->GetU32(0));
        Write32(ctx, ram, (uint)ctx->GetU32(16) + 36, ctx->GetU32(3));
        ctx->SetVec(16, Read128(ctx, ram, (uint)ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00148568(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x148568u, ctx, ram)) return;
        // The 48-byte frame holds register 16 at offset 32, register 17 at offset 16 and the
        // return address at offset 0.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(6, 1);
        Write128(ctx, ram, (uint)ctx->GetU32(29) + 32, ctx->GetVec(16));
        Write128(ctx, ram, (uint)ctx->GetU32(29) + 16, ctx->GetVec(17));
        // Register 16 keeps the second argument for the result choice below, and register 17 keeps
        // the first argument, the object.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // The indirect call receives 0 in register 5 and 1 in register 6.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // The table pointer is read from object offset 32. This entry's signed halfword at 40 is
        // added to the object to form register 4, and the word at 44 is the target.
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(17) + 32));
        ctx->SetS32(4, (short)Read16(ctx, ram, (uint)ctx->GetU32(3) + 40));
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(3) + 44));
        uint mainAddress = ctx->GetU32(2);
        ctx->SetU64(31, 0x14859Cu);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(mainAddress, ctx, ram);
        bool returnedZero = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 2 is set to 2 before the comparisons, so the else-if below tests whether the
        // second argument equals 2, not the call's result.
        ctx->SetS32(2, 2);
        if (returnedZero)
        {
        ctx->SetS32(2, 255);
        }
        else if (ctx->GetU64(16) == ctx->GetU64(2))
        {
        // For argument 2 the result is byte 2 of the block reached through object->[16]->[20].
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(17) + 16));
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(2) + 20));
        ctx->SetZ32(2, Read8(ctx, ram, (uint)ctx->GetU32(3) + 2));
        }
        else
        {
        // When the call returned nonzero, arguments 0, 1 and 3 give 255, argument 2 gives the byte
        // above, and negative values or values above 3 give 0. For example, argument 5 fails the
        // below-three test, differs from 3 and ends with 0.
        ctx->SetU64(2, ctx->GetS64(16) < 0x3L ? 1UL : 0UL);
        bool notBelowThree = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 3);
        if (notBelowThree)
        {
        // Register 2 holds 3 here, so this compares the argument with 3.
        bool differs = ctx->GetU64(16) != ctx->GetU64(2);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!differs)
        {
        ctx->SetS32(2, 255);
        }
        }
        else
        {
        bool negative = ctx->GetS64(16) < 0L;
        ctx->SetS32(2, 255);
        if (negative)
        {
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        }
        }
        ctx->SetVec(16, Read128(ctx, ram, (uint)ctx->GetU32(29) + 32));
        ctx->SetVec(17, Read128(ctx, ram, (uint)ctx->GetU32(29) + 16));
        ctx->SetU64(31, Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00148600(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x148600u, ctx, ram)) return;
        // The 64-byte frame saves registers 16, 17 and 18 at offsets 48, 32 and 16, and the return
        // address at 0.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Write128(ctx, ram, (uint)ctx->GetU32(29) + 16, ctx->GetVec(18));
        Write128(ctx, ram, (uint)ctx->GetU32(29) + 48, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Write128(ctx, ram, (uint)ctx->GetU32(29) + 32, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        // The third argument, kept in register 18, is compared signed against two thresholds. A
        // value of 3 or more runs the first block, and 7 or more also runs the second; for
        // example, 5 runs only the first block, and anything below 3 runs neither.
        ctx->SetU64(2, ctx->GetS64(18) < 0x3L ? 1UL : 0UL);
        bool belowThree = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!belowThree)
        {
        // Each call gets the second argument in register 4, an address inside the first argument
        // in register 5 and 1 in register 6. sub_001B7348 handles offset 4, then sub_001DEF78
        // handles bytes 24 to 29, one per call, in ascending order.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(16) + 4);
        ctx->SetU64(31, 0x148638u);
        ctx->SetS32(6, 1);
        sub_001B7348(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(16) + 24);
        ctx->SetU64(31, 0x148648u);
        ctx->SetS32(6, 1);
        sub_001DEF78(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(16) + 25);
        ctx->SetU64(31, 0x148658u);
        ctx->SetS32(6, 1);
        sub_001DEF78(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(16) + 26);
        ctx->SetU64(31, 0x148668u);
        ctx->SetS32(6, 1);
        sub_001DEF78(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(16) + 27);
        ctx->SetU64(31, 0x148678u);
        ctx->SetS32(6, 1);
        sub_001DEF78(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(16) + 28);
        ctx->SetU64(31, 0x148688u);
        ctx->SetS32(6, 1);
        sub_001DEF78(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(16) + 29);
        ctx->SetU64(31, 0x148698u);
        ctx->SetS32(6, 1);
        sub_001DEF78(ctx, ram);
        // The indirect call runs only when the word at offset 12 of the second argument is zero
        // and the word at offset 8 of the first argument is nonzero. It uses table entry 96/100
        // and passes the byte at offset 24 in register 5.
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(17) + 12));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(16) + 8));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(16) + 32));
        ctx->SetZ32(5, Read8(ctx, ram, (uint)ctx->GetU32(16) + 24));
        ctx->SetS32(4, (short)Read16(ctx, ram, (uint)ctx->GetU32(2) + 96));
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(2) + 100));
        uint mainAddress = ctx->GetU32(3);
        ctx->SetU64(31, 0x1486C8u);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(mainAddress, ctx, ram);
        }
        }
        }
        ctx->SetU64(2, ctx->GetS64(18) < 0x7L ? 1UL : 0UL);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
        // Register 16 is restored on both paths before the shared restore of registers 17 and 18
        // and the return address.
        ctx->SetVec(16, Read128(ctx, ram, (uint)ctx->GetU32(29) + 48));
        }
        else
        {
        // The second block hands offset 36 to sub_001B7348 and offset 40 to sub_001B7058.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(16) + 36);
        ctx->SetU64(31, 0x1486E4u);
        ctx->SetS32(6, 1);
        sub_001B7348(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x1486F0u);
        ctx->SetS32(5, ctx->GetS32(16) + 40);
        sub_001B7058(ctx, ram);
        ctx->SetVec(16, Read128(ctx, ram, (uint)ctx->GetU32(29) + 48));
        }
        ctx->SetVec(17, Read128(ctx, ram, (uint)ctx->GetU32(29) + 32));
        ctx->SetVec(18, Read128(ctx, ram, (uint)ctx->GetU32(29) + 16));
        ctx->SetU64(31, Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00148708(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x148708u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Write128(ctx, ram, (uint)ctx->GetU32(29) + 32, ctx->GetVec(16));
        Write128(ctx, ram, (uint)ctx->GetU32(29) + 16, ctx->GetVec(17));
        // Register 16 holds the source (second argument) and register 17 the destination (first
        // argument); fields move from source to destination.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // Word 4 is copied first. Then the destination's table entry 96/100 is called with the
        // source's byte 24 in register 5, while register 6 still holds the destination's table
        // pointer.
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(16) + 4));
        ctx->SetS32(6, (int)Read32(ctx, ram, (uint)ctx->GetU32(17) + 32));
        Write32(ctx, ram, (uint)ctx->GetU32(17) + 4, ctx->GetU32(2));
        ctx->SetS32(4, (short)Read16(ctx, ram, (uint)ctx->GetU32(6) + 96));
        ctx->SetZ32(5, Read8(ctx, ram, (uint)ctx->GetU32(16) + 24));
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(6) + 100));
        uint mainAddress = ctx->GetU32(3);
        ctx->SetU64(31, 0x148740u);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(mainAddress, ctx, ram);
        // After the call, bytes 25 to 29 and word 20 are copied directly. Together with word 4,
        // byte 24 and words 36 and 40, these are the offsets sub_00148600 processes, plus word 20.
        ctx->SetZ32(2, Read8(ctx, ram, (uint)ctx->GetU32(16) + 25));
        Write8(ctx, ram, (uint)ctx->GetU32(17) + 25, (byte)ctx->GetU32(2));
        ctx->SetZ32(3, Read8(ctx, ram, (uint)ctx->GetU32(16) + 26));
        Write8(ctx, ram, (uint)ctx->GetU32(17) + 26, (byte)ctx->GetU32(3));
        ctx->SetZ32(2, Read8(ctx, ram, (uint)ctx->GetU32(16) + 27));
        Write8(ctx, ram, (uint)ctx->GetU32(17) + 27, (byte)ctx->GetU32(2));
        ctx->SetZ32(3, Read8(ctx, ram, (uint)ctx->GetU32(16) + 28));
        Write8(ctx, ram, (uint)ctx->GetU32(17) + 28, (byte)ctx->GetU32(3));
        ctx->SetZ32(2, Read8(ctx, ram, (uint)ctx->GetU32(16) + 29));
        Write8(ctx, ram, (uint)ctx->GetU32(17) + 29, (byte)ctx->GetU32(2));
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(16) + 20));
        Write32(ctx, ram, (uint)ctx->GetU32(17) + 20, ctx->GetU32(3));
        // The source's own table entry 104/108 is called on the source, and its result decides
        // whether words 36 and 40 are copied.
        ctx->SetS32(5, (int)Read32(ctx, ram, (uint)ctx->GetU32(16) + 32));
        ctx->SetS32(4, (short)Read16(ctx, ram, (uint)ctx->GetU32(5) + 104));
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(5) + 108));
        uint kindAddress = ctx->GetU32(2);
        ctx->SetU64(31, 0x148784u);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(kindAddress, ctx, ram);
        // Only a result of exactly 0x1B copies words 36 and 40; any other value leaves them
        // unchanged.
        ctx->SetS32(3, 0x1B);
        if (ctx->GetU64(2) != ctx->GetU64(3))
        {
        // Both paths reload the destination's table pointer because the indirect call replaced
        // register 2.
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(17) + 32));
        }
        else
        {
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(16) + 36));
        Write32(ctx, ram, (uint)ctx->GetU32(17) + 36, ctx->GetU32(2));
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(16) + 40));
        Write32(ctx, ram, (uint)ctx->GetU32(17) + 40, ctx->GetU32(3));
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(17) + 32));
        }
        // The method finishes by calling the destination's table entry 464/468 on the destination.
        // It sets no result of its own, so register 2 is whatever that call leaves.
        ctx->SetS32(4, (short)Read16(ctx, ram, (uint)ctx->GetU32(2) + 464));
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(2) + 468));
        uint finishAddress = ctx->GetU32(3);
        ctx->SetU64(31, 0x1487B4u);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(finishAddress, ctx, ram);
        ctx->SetVec(16, Read128(ctx, ram, (uint)ctx->GetU32(29) + 32));
        ctx->SetVec(17, Read128(ctx, ram, (uint)ctx->GetU32(29) + 16));
        ctx->SetU64(31, Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_001487C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1487C8u, ctx, ram)) return;
        // The 48-byte frame saves registers 16 and 17 and the return address, the same layout as
        // sub_00148708.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Write128(ctx, ram, (uint)ctx->GetU32(29) + 32, ctx->GetVec(16));
        Write128(ctx, ram, (uint)ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        // The word at offset 0 chooses the helper. When it is nonzero, sub_001249A0 receives that
        // word plus 136; when it is zero, sub_0014A050 receives the object's address plus 30. Both
        // helpers get 2 in register 5.
        ctx->SetS32(4, (int)Read32(ctx, ram, (uint)ctx->GetU32(16)));
        bool noOwner = ctx->GetU64(4) == ctx->GetU64(0);
        // Register 17 starts as the byte at offset 25, which is the lookup index unless the helper
        // result is nonzero.
        ctx->SetZ32(17, Read8(ctx, ram, (uint)ctx->GetU32(16) + 25));
        if (!noOwner)
        {
        ctx->SetS32(4, ctx->GetS32(4) + 136);
        ctx->SetU64(31, 0x1487F4u);
        ctx->SetS32(5, 2);
        sub_001249A0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        }
        else
        {
        ctx->SetS32(4, ctx->GetS32(16) + 30);
        ctx->SetU64(31, 0x148808u);
        ctx->SetS32(5, 2);
        sub_0014A050(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        }
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(16) + 12));
        ctx->SetS32(2, 1);
        // A nonzero helper result replaces the index with 1; a zero result keeps the byte.
        if (ctx->GetU64(4) != 0)
        {
        ctx->SetU64(17, ctx->GetU64(2));
        }
        // The table comes from object->[12]->[8]. Its entry count is the word stored just before
        // its first entry, and a null table counts as zero entries.
        ctx->SetS32(4, (int)Read32(ctx, ram, (uint)ctx->GetU32(3) + 8));
        bool noTable = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
        if (!noTable)
        {
        ctx->SetS32(4, (int)Read32(ctx, ram, (uint)ctx->GetU32(4) - 4));
        }
        else
        {
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // The index is compared signed with the count. When it is in range, the entry's first word
        // is read from the table plus index times 8, so index 2 reads the word at table+16.
        ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(4) ? 1UL : 0UL);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(5) + 8));
        ctx->SetS32(2, (int)ctx->GetU32(17) << 3);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(3)));
        }
        else
        {
        // When the index is out of range or there is no table, the result is the constant address
        // 0x4A8ED0, built as 0x4B0000 minus 28976.
        ctx->SetS32(2, 0x4B0000);
        ctx->SetS32(2, ctx->GetS32(2) + -28976);
        }
        ctx->SetVec(16, Read128(ctx, ram, (uint)ctx->GetU32(29) + 32));
        ctx->SetVec(17, Read128(ctx, ram, (uint)ctx->GetU32(29) + 16));
        ctx->SetU64(31, Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00148868(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x148868u, ctx, ram)) return;
        // This routine has no frame. It returns the first word of entry 0 of the table reached
        // through object->[12]->[8], the same table sub_001487C8 indexes.
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(4) + 12));
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(2) + 8));
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(3)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00148878(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x148878u, ctx, ram)) return;
        // The 48-byte frame saves registers 16 and 17 and the return address.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Write128(ctx, ram, (uint)ctx->GetU32(29) + 32, ctx->GetVec(16));
        Write128(ctx, ram, (uint)ctx->GetU32(29) + 16, ctx->GetVec(17));
        // Both byte arguments are reduced to their low 8 bits. The masked second argument is
        // passed on in register 5, while register 6 reaches the callee as given.
        ctx->SetU64(16, ctx->GetU64(5) & 0xFFUL);
        Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(6) & 0xFFUL);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // The method calls table entry 224/228 on the first argument, with the adjusted object in
        // register 4.
        ctx->SetS32(7, (int)Read32(ctx, ram, (uint)ctx->GetU32(4) + 32));
        ctx->SetS32(3, (short)Read16(ctx, ram, (uint)ctx->GetU32(7) + 224));
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(7) + 228));
        uint mainAddress = ctx->GetU32(2);
        ctx->SetU64(31, 0x1488A8u);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
        RuntimeDispatcher.CallIndirect(mainAddress, ctx, ram);
        // LO gets the sign-extended low 32 bits and HI the sign-extended high 32 bits of the
        // 64-bit signed product, and register 16 keeps the low half.
        long product = (long)ctx->GetS32(16) * (long)ctx->GetS32(2);
        ctx->LO = unchecked((ulong)(int)product);
        ctx->HI = unchecked((ulong)(int)(product >> 32));
        ctx->SetS32(16, unchecked((int)product));
        ctx->SetU64(31, Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(16));
        // The result is the third argument plus the second argument times the call result, kept to
        // 8 bits. For example, second argument 5, result 60 and third argument 20 give 300 + 20 =
        // 320, returned as 64.
        ctx->SetU64(2, ctx->GetU64(17) & 0xFFUL);
        ctx->SetVec(16, Read128(ctx, ram, (uint)ctx->GetU32(29) + 32));
        ctx->SetVec(17, Read128(ctx, ram, (uint)ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_001488C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1488C8u, ctx, ram)) return;
        // The 32-byte frame saves register 16 at offset 16 and the return address at 0.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Write128(ctx, ram, (uint)ctx->GetU32(29) + 16, ctx->GetVec(16));
        Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        // Only the low byte of the second argument is kept as the dividend. Register 5 is cleared,
        // so the callee receives 0, unlike in sub_00148878.
        ctx->SetU64(16, ctx->GetU64(5) & 0xFFUL);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // This calls the same table entry 224/228 as sub_00148878, on the first argument.
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetU32(4) + 32));
        ctx->SetS32(6, (short)Read16(ctx, ram, (uint)ctx->GetU32(3) + 224));
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetU32(3) + 228));
        uint mainAddress = ctx->GetU32(2);
        ctx->SetU64(31, 0x1488F0u);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
        RuntimeDispatcher.CallIndirect(mainAddress, ctx, ram);
        // Unsigned 32-bit division puts the quotient in LO and the remainder in HI, each
        // sign-extended. A zero divisor sets LO to all ones and HI to the dividend instead of
        // throwing.
        uint num = ctx->GetU32(16), den = ctx->GetU32(2);
        if (den == 0) { ctx->LO = unchecked((ulong)(-1L)); ctx->HI = unchecked((ulong)(int)num); }
        else { ctx->LO = unchecked((ulong)(int)(num / den)); ctx->HI = unchecked((ulong)(int)(num % den)); }
        // Break code 7 is raised for a zero divisor only after LO and HI already hold those
        // constant values.
        if (ctx->GetU64(2) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7);
        ctx->SetU64(31, Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetU64(16, ctx->LO);
        // The quotient is returned in register 2; for example, dividend 200 and call result 30
        // give 6, with 20 left in HI.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetVec(16, Read128(ctx, ram, (uint)ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}

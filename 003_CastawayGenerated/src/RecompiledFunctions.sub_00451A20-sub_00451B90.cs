/*
 * Two routines run against an emulated CPU context and memory image. Each one saves registers
 * 16–23, 30 and 31 in a 160-byte stack frame, makes a table call on the object in register 4 and
 * branches on whether that call returns zero. Every table call follows the same scheme: a table
 * pointer is read from the object, a signed halfword from the table is added to the object address
 * to form register 4, and the word after that halfword is the call target. On a zero result, a
 * 44-byte record is filled from the incoming argument registers and passed to sub_0043EA10. If
 * register 9 was nonzero on entry, the routine then reads record offset 20 as its result and
 * passes the record to sub_003C0480.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00451A20(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped before any register or memory is
        // touched, so no frame is built.
        if (RuntimeDispatcher.CheckEntry(0x451A20, ctx, ram)) return;
        // Register 29 serves as the stack pointer. 160 bytes are reserved, registers 16–23 and 30
        // are saved as 128-bit values at offsets 16 through 144, and register 31 is saved as 64
        // bits at offset 0. The epilogue reads them back from the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetVec(18));
        // Incoming values move into saved registers so they survive the calls below: 17←5, 18←4,
        // 19←10, 21←7, 22←9, 23←8, 30←6. Register 20 is cleared and serves as the default result.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(10) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(23));
        ctx->SetU64(22, ctx->GetU64(9) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(30));
        ctx->SetU64(23, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144u), ctx->GetVec(16));
        ctx->SetU64(30, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // This is a table dispatch on the object in register 18. Its first word points to a table,
        // the halfword at +40 adjusts the object address, and the word at +44 is the target.
        // Register 5 still holds its incoming value.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 40u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 44u)));
        uint _target4528768 = ctx->GetU32(2);
        // Register 31 is loaded with the continuation address before every call. The copy saved at
        // the frame base is what the final OnReturn receives.
        ctx->SetU64(31, 0x451A80u);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_target4528768, ctx, ram);
        // The zero test is captured before register 5 is overwritten, so the branch depends only
        // on the first call's result.
        bool firstResultZero = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
        if (!firstResultZero) {
        // On a nonzero result, the object in register 17 keeps its table pointer at +40 rather
        // than at +0. This call passes register 21 (incoming 7) and zero as arguments.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 40u)));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 40u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 44u)));
        uint _target4528800 = ctx->GetU32(2);
        ctx->SetU64(31, 0x451AA0u);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_target4528800, ctx, ram);
        // A second call on the same object goes through entry +24/+28, with registers 30 and 23
        // (incoming 6 and 8) as arguments. Its return value becomes the result kept in register
        // 20.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 40u)));
        ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28u)));
        uint _target4528828 = ctx->GetU32(2);
        ctx->SetU64(31, 0x451ABCu);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_target4528828, ctx, ram);
        // Register 19 (incoming 10) is optional. When it is nonzero, three words are written
        // through it: 1 at +0, 0 at +4 and the result at +8.
        bool outputMissing = ctx->GetU64(19) == ctx->GetU64(0);
        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        if (!outputMissing) {
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(19) + 4u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(19)), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(19) + 8u), ctx->GetU32(20));
        }
        // In this branch the routine returns whatever the +24/+28 call returned.
        ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
        }
        else {
        ctx->SetU64(31, 0x451AE0u);
        // On a zero result, sub_003C03B0 is called with 44 in register 4. Its return value is used
        // as the base of a record whose words at offsets 0 through 40 are filled below.
        ctx->SetS32(4, 44);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, 5);
        // -0x10000 sign-extends to 0xFFFFFFFFFFFF0000, and OR-ing with 0xFFFF makes every bit one,
        // so the word stored at +40 is 0xFFFFFFFF.
        ctx->SetS32(2, -0x10000);
        ctx->SetS32(3, 1);
        ctx->SetU64(2, ctx->GetU64(2) | 0xFFFFu);
        // Record layout: +0 = 5, +4 and +8 = 0, +12 = incoming 5, +16 = incoming 7, +20 = incoming
        // 8, +24 = incoming 10, +28 = incoming 6, +32 = incoming 9, +36 = 1, +40 = 0xFFFFFFFF.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 36u), ctx->GetU32(3));
        // sub_0043EA10 receives the address 84 bytes into the object in register 18, the record in
        // register 5, and 1 in register 6.
        ctx->SetS32(4, ctx->GetS32(18) + 84);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 40u), ctx->GetU32(2));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 12u), ctx->GetU32(17));
        ctx->SetS32(6, 1);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 16u), ctx->GetU32(21));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 20u), ctx->GetU32(23));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 28u), ctx->GetU32(30));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 24u), ctx->GetU32(19));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 4u), ctx->GetU32(0));
        ctx->SetU64(31, 0x451B30u);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 32u), ctx->GetU32(22));
        sub_0043EA10(ctx, ram);
        // Register 22 (incoming 9) decides the tail. If it is zero, the routine returns 0 from
        // register 20, which was cleared on entry and is untouched on this path.
        bool skipRelease = ctx->GetU64(22) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
        if (!skipRelease) {
        // Entry +56/+60 is called on the object in register 18. Record +20 is read only after this
        // call and after sub_0043EA10, so the returned value reflects that field as those calls
        // left it. The read happens before the record goes to sub_003C0480.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 56u)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 60u)));
        uint _target4528972 = ctx->GetU32(3);
        ctx->SetU64(31, 0x451B4Cu);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_target4528972, ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x451B58u);
        ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 20u)));
        sub_003C0480(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
        }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        // OnReturn receives the restored register 31, the caller's continuation address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// This routine uses the same frame and first table call as sub_00451A20, but with a different
    /// argument mapping and a second object reached through incoming register 5.
    /// </summary>
    public static unsafe void sub_00451B90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x451B90, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetVec(18));
        // Argument moves: 17←10, 18←4, 19←5, 20←7, 21←8, 22←6, 23←9. Register 30 is cleared as the
        // default result of the record path.
        ctx->SetU64(17, ctx->GetU64(10) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(23));
        ctx->SetU64(22, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(30));
        ctx->SetU64(23, ctx->GetU64(9) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144u), ctx->GetVec(16));
        ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 40u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 44u)));
        uint _target4529136 = ctx->GetU32(2);
        ctx->SetU64(31, 0x451BF0u);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_target4529136, ctx, ram);
        // A nonzero first result takes the direct path. There, the routine returns whatever the
        // last table call leaves in register 2.
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
        // The object in register 19 keeps its table pointer 3380 bytes in, and its entry +48/+52
        // is called. Alongside this, entry +112 of register 18's table is prepared: register 17
        // becomes register 18 plus the halfword at +112, and register 16 points at that entry.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 3380u)));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 48u)));
        ctx->SetS32(17, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16) + 112u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 52u)));
        ctx->SetS32(16, ctx->GetS32(16) + 112);
        ctx->SetS32(17, ctx->GetS32(18) + ctx->GetS32(17));
        uint _target4529180 = ctx->GetU32(2);
        ctx->SetU64(31, 0x451C1Cu);
        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_target4529180, ctx, ram);
        // The final call goes through the word at entry +116. Its arguments are the adjusted
        // object in register 4, the previous call's result in register 5, incoming 6, 7 and 8 in
        // registers 6–8, and 1 and 0 in registers 9 and 10. Incoming 9 is not used on this path.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u)));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetS32(9, 1);
        uint _target4529216 = ctx->GetU32(3);
        ctx->SetU64(31, 0x451C40u);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.CallIndirect(_target4529216, ctx, ram);
        }
        else {
        // The record layout here differs from sub_00451A20: +0 = 5, +4 = incoming 5, +8 and +12 =
        // 0, +16 = incoming 7, +20 = incoming 8, +24 = incoming 10, +28 = incoming 6, +32 =
        // incoming 9, +36 = 1, +40 = 0xFFFFFFFF.
        ctx->SetU64(31, 0x451C50u);
        ctx->SetS32(4, 44);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, 5);
        ctx->SetS32(2, -0x10000);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), ctx->GetU32(4));
        ctx->SetU64(2, ctx->GetU64(2) | 0xFFFFu);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 20u), ctx->GetU32(21));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 40u), ctx->GetU32(2));
        ctx->SetS32(3, 1);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 28u), ctx->GetU32(22));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 24u), ctx->GetU32(17));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 4u), ctx->GetU32(19));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 12u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 16u), ctx->GetU32(20));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 32u), ctx->GetU32(23));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 36u), ctx->GetU32(3));
        // The same +48/+52 entry on register 19's table is called again. A zero return leaves +40
        // at 0xFFFFFFFF.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 3380u)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 48u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 52u)));
        uint _target4529316 = ctx->GetU32(2);
        ctx->SetU64(31, 0x451CA4u);
        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_target4529316, ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        if (!(ctx->GetU64(5) == ctx->GetU64(0))) {
        // A nonzero return is itself an object with its table pointer at +40, and its entry
        // +80/+84 yields a base value.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 40u)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 80u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 84u)));
        uint _target4529348 = ctx->GetU32(2);
        ctx->SetU64(31, 0x451CC4u);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_target4529348, ctx, ram);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        bool baseMissing = ctx->GetU64(3) == ctx->GetU64(0);
        // The shift is logical on the low 32 bits of incoming 7. For a nonzero base, +40 becomes
        // base plus the shifted value: incoming 7 = 0x5000 gives 10, and a base of 0x200000 gives
        // 0x20000A. A zero base leaves 0xFFFFFFFF.
        ctx->SetS32(2, (int)(ctx->GetU32(20) >> 11));
        if (!baseMissing) {
        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 40u), ctx->GetU32(2));
        }
        // The table calls above overwrote register 4, so both branches set it again to register 18
        // plus 84 before sub_0043EA10.
        ctx->SetS32(4, ctx->GetS32(18) + 84);
        }
        else {
        ctx->SetS32(4, ctx->GetS32(18) + 84);
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x451CE8u);
        ctx->SetS32(6, 1);
        sub_0043EA10(ctx, ram);
        // As in sub_00451A20, incoming 9 (register 23 here) selects the tail. If it is zero, the
        // routine returns 0. Otherwise the +56/+60 call runs, record +20 is read into register 30,
        // and that value is returned after sub_003C0480 receives the record.
        bool skipRelease = ctx->GetU64(23) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(30) + ctx->GetU64(0));
        if (!skipRelease) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 56u)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 60u)));
        uint _target4529412 = ctx->GetU32(3);
        ctx->SetU64(31, 0x451D04u);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_target4529412, ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x451D10u);
        ctx->SetS32(30, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 20u)));
        sub_003C0480(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(30) + ctx->GetU64(0));
        }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

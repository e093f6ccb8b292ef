/*
 * Two routines run on an emulated CPU state, with registers held in CpuContext and memory in the
 * ram buffer, following the MIPS convention that register 29 is the stack pointer, register 31 the
 * return address and register 0 reads as zero. sub_00419900 fills a global byte buffer from its
 * arguments and obtains a record through sub_003DEF88 or sub_00419370. It passes that record's
 * data span through a series of calls, repeating one call while its result stays negative and a
 * countdown allows, and puts 1 in register 2 only when the final result is positive. sub_00419BC8
 * sets fields of the object passed in register 4 to fixed integer and float values, and
 * sub_00419BC0 raises the stack pointer by 192 before running it. Every routine first lets
 * RuntimeDispatcher.CheckEntry take over; the two larger ones set register 31 before each call and
 * end by passing the restored register 31 to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in registers 4 to 11: 4 is kept in 22 and read at offset 100, 5 goes to 19,
    /// 7 to 17, 8 to 20, 9 to 18 (a countdown), 11 to 23, and 6 and 10 are parked at sp+40 and
    /// sp+44. Registers 16 to 23, 30 and 31 are saved in a 208-byte frame and reloaded before
    /// return.
    /// </summary>
    public static void sub_00419900(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped, including the frame setup.
        if (RuntimeDispatcher.CheckEntry(0x419900u, ctx, ram)) return;
        // The +208 at the end must stay paired with this, or every saved-register offset below
        // would be read from the wrong place.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -208));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(29) + 176u))), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(29) + 160u))), ctx->GetVec(18));
        // Adding register 0 copies a register; the arguments are moved into saved registers so
        // that they survive the calls below.
        ctx->SetU64(17, unchecked(ctx->GetU64(7) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(29) + 144u))), ctx->GetVec(19));
        ctx->SetU64(18, unchecked(ctx->GetU64(9) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(29) + 128u))), ctx->GetVec(20));
        ctx->SetU64(19, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(29) + 96u))), ctx->GetVec(22));
        ctx->SetU64(20, unchecked(ctx->GetU64(8) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(29) + 80u))), ctx->GetVec(23));
        ctx->SetU64(22, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(29) + 192u))), ctx->GetVec(16));
        ctx->SetU64(23, unchecked(ctx->GetU64(11) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(29) + 112u))), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(29) + 64u))), ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(29) + 48u))), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(29) + 40u))), ctx->GetU32(6));
        // The comparison is taken before the store that follows, and a negative register 20
        // selects L0, where the count comes from sub_0047CA6C instead.
        byte _1 = (ctx->GetS64(20) < 0L) ? (byte)1 : (byte)0;
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(29) + 44u))), ctx->GetU32(10));
        if (_1 != 0) goto L0;
        // Non-negative path: sub_00463750 gets the global buffer at 5832704 + 13952, the source in
        // register 17 and the count in register 20.
        ctx->SetS32(16, 5832704);
        ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + 13952));
        ctx->SetU64(31, 4299108ul);
        ctx->SetU64(6, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
        sub_00463750(ctx, ram);
        // Register 30 keeps the buffer base so that later calls can rebuild the buffer address as
        // register 30 + 13952.
        ctx->SetU64(30, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        // A nor with register 0 gives the complement of register 18, which is zero only when
        // register 18 is all ones; the step at L1 relies on this.
        ctx->SetU64(5, ~(ctx->GetU64(0) | ctx->GetU64(18)));
        // Registers 17 and 16 now point at the stack words sp+16 and sp+20, which every path fills
        // before L2 reads them.
        ctx->SetS32(17, unchecked(ctx->GetS32(29) + 16));
        int _2 = 1;
        ctx->SetS32(16, unchecked(ctx->GetS32(29) + 20));
        if (_2 != 0) goto L1;
    // Register 20 becomes sub_0047CA6C's result plus one, and sub_0047C954 is given the global
    // buffer and the source.
    L0:
        ctx->SetS32(16, 5832704);
        ctx->SetU64(31, 4299140ul);
        ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        sub_0047CA6C(ctx, ram);
        ctx->SetS32(21, unchecked(ctx->GetS32(16) + 13952));
        ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetS32(20, unchecked(ctx->GetS32(2) + 1));
        ctx->SetU64(4, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
        ctx->SetU64(31, 4299164ul);
        ctx->SetU64(30, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_0047C954(ctx, ram);
        // Register 16 survives calls by convention, so this reads the buffer's first byte; a zero
        // byte skips the scan.
        ctx->SetS32(3, unchecked((sbyte)(sbyte)Ps2Memory.Read8(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(16) + 13952u))))));
        ctx->SetU64(5, ~(ctx->GetU64(0) | ctx->GetU64(18)));
        ctx->SetS32(17, unchecked(ctx->GetS32(29) + 16));
        byte _3 = (ctx->GetU64(3) == ctx->GetU64(0)) ? (byte)1 : (byte)0;
        ctx->SetS32(16, unchecked(ctx->GetS32(29) + 20));
        if (_3 != 0) goto L1;
        ctx->SetU64(4, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
        // Every byte equal to 96 is overwritten with zero until a zero byte is reached. The loop
        // tests the next byte, so a zero it has just written does not end it: 65,96,66,0 becomes
        // 65,0,66,0.
        ctx->SetS32(3, 96);
    LA:
        ctx->SetS32(2, unchecked((sbyte)(sbyte)Ps2Memory.Read8(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(4)))))));
        byte _4 = (ctx->GetU64(2) == ctx->GetU64(3)) ? (byte)1 : (byte)0;
        if (_4 != 0) Ps2Memory.Write8(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(4)))), (byte)((byte)(ctx->GetU32(0))));
        ctx->SetS32(4, unchecked(ctx->GetS32(4) + 1));
        ctx->SetS32(2, unchecked((sbyte)(sbyte)Ps2Memory.Read8(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(4)))))));
        if (ctx->GetU64(2) != ctx->GetU64(0)) goto LA;
    L1:
        if (ctx->GetU64(5) == 0ul) ctx->SetU64(18, ctx->GetU64(0));
        ctx->SetS32(2, 1);
        // sub_003DEF88 is tried only when register 23 equals 1 and the word at register 22 + 100
        // is non-zero; otherwise LB supplies the record.
        byte _5 = (ctx->GetU64(23) != ctx->GetU64(2)) ? (byte)1 : (byte)0;
        // The status word at sp+36 is cleared before any call can set it; L7 compares it with 1.
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(29) + 36u))), (uint)(ctx->GetU32(0)));
        if (_5 != 0) goto LB;
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(22) + 100u))))));
        byte _6 = (ctx->GetU64(4) == ctx->GetU64(0)) ? (byte)1 : (byte)0;
        ctx->SetU64(5, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
        if (_6 != 0) goto LB;
        ctx->SetU64(31, 4299256ul);
        ctx->SetS32(6, unchecked(ctx->GetS32(29) + 24));
        // The call gets the word at register 22 + 100, register 19, and sp+24 as an out pointer.
        sub_003DEF88(ctx, ram);
        // The zero test uses the call's result before register 2 is reloaded from sp+24; a zero
        // result falls back to LB.
        byte _7 = (ctx->GetU64(2) == ctx->GetU64(0)) ? (byte)1 : (byte)0;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(29) + 24u))))));
        if (_7 != 0) goto LB;
        // On success, sp+16 receives the record address plus 64 and sp+20 the record's first word.
        ctx->SetS32(3, unchecked(ctx->GetS32(2) + 64));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(29) + 16u))), (uint)(ctx->GetU32(3)));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(2)))))));
        int _8 = 1;
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(29) + 20u))), (uint)(ctx->GetU32(4)));
        if (_8 != 0) goto L2;
    // sub_00419370 gets register 22, register 19 and the out pointers sp+28 and sp+32; the record
    // address it leaves at sp+28 is read again by each later step.
    LB:
        ctx->SetS32(6, unchecked(ctx->GetS32(29) + 28));
        ctx->SetU64(4, unchecked(ctx->GetU64(22) + ctx->GetU64(0)));
        ctx->SetU64(5, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
        ctx->SetU64(31, 4299304ul);
        ctx->SetS32(7, unchecked(ctx->GetS32(29) + 32));
        sub_00419370(ctx, ram);
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(29) + 28u))))));
        ctx->SetU64(5, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
        ctx->SetS32(6, 31);
        ctx->SetU64(31, 4299324ul);
        // sub_0047CD78 gets the record's offset 32, register 19 and the count 31. The byte store
        // at offset 63 (32 + 31) then writes a zero directly after those 31 bytes.
        ctx->SetS32(4, unchecked(ctx->GetS32(4) + 32));
        sub_0047CD78(ctx, ram);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(29) + 28u))))));
        Ps2Memory.Write8(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(3) + 63u))), (byte)((byte)(ctx->GetU32(0))));
        // When the word at register 22 + 100 is non-zero, sub_003D23A8 also gets that word,
        // register 19, the record and a zero fourth argument.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(22) + 100u))))));
        byte _9 = (ctx->GetU64(4) == ctx->GetU64(0)) ? (byte)1 : (byte)0;
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(29) + 28u))))));
        if (_9 != 0) goto LC;
        ctx->SetU64(5, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
        ctx->SetU64(31, 4299356ul);
        ctx->SetU64(7, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        sub_003D23A8(ctx, ram);
    // This matches the success path: sp+16 gets record + 64, and sp+20 gets the word that
    // sub_00419370 left at sp+32.
    LC:
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(29) + 28u))))));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + 64));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(17)))), (uint)(ctx->GetU32(2)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(29) + 32u))))));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(16)))), (uint)(ctx->GetU32(3)));
    // The span's start and last byte go to sub_00482D10. With start 0x1000 and count 0x20, the end
    // is 0x1000 + 0x20 - 1 = 0x101F.
    L2:
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(17)))))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(16)))))));
        ctx->SetU64(4, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        ctx->SetS32(5, unchecked(ctx->GetS32(5) + ctx->GetS32(2)));
        ctx->SetU64(31, 4299400ul);
        ctx->SetS32(5, unchecked(ctx->GetS32(5) + -1));
        sub_00482D10(ctx, ram);
        int _10 = 1;
        // Register 19 flags a register 20 below 2, negatives included; when it is set, the later
        // calls get zeros in place of register 20 and the buffer address.
        ctx->SetU64(19, (ulong)((ctx->GetS64(20) < 2L) ? 1 : 0));
        if (_10 != 0) goto L4;
    // Reached when sp+36 is not 1, with register 2 already holding register 18 - 1. A non-zero
    // countdown is decremented, and the loop ends at L5 once it reaches zero or register 17 is not
    // negative. A start of 3 allows at most three attempts (3→2, 2→1, 1→0); a start of 0, 1 or -1
    // allows one.
    L3:
        if (ctx->GetU64(18) != 0ul) ctx->SetU64(18, ctx->GetU64(2));
        byte _11 = (ctx->GetU64(18) == ctx->GetU64(0)) ? (byte)1 : (byte)0;
        if (_11 != 0) goto L5;
        byte _12 = (ctx->GetS64(17) < 0L) ? (byte)1 : (byte)0;
        if (_12 != 0) goto L4;
    L5:
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(22) + 100u))))));
        goto L9;
    // For each attempt, sub_00488858 turns the word at sp+20 into a value kept in register 16.
    // sub_00482920 then gets a count of 1 and a pointer to four words at sp+0: span start, that
    // value, the word at sp+20, and zero.
    L4:
        ctx->SetU64(31, 4299436ul);
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(29) + 20u))))));
        sub_00488858(ctx, ram);
        ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(29) + 20u))))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(29) + 16u))))));
        ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
        ctx->SetS32(5, 1);
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(29) + 8u))), (uint)(ctx->GetU32(3)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(29)))), (uint)(ctx->GetU32(2)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(29) + 4u))), (uint)(ctx->GetU32(16)));
        ctx->SetU64(31, 4299476ul);
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(29) + 12u))), (uint)(ctx->GetU32(0)));
        sub_00482920(ctx, ram);
        // When the parked sp+44 argument is non-zero, sub_004891E8 is called, which also gets
        // sp+36 as an out pointer; when it is zero, sub_004891C8 is called. Either result lands in
        // register 17.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(29) + 44u))))));
        byte _13 = (ctx->GetU64(2) != ctx->GetU64(0)) ? (byte)1 : (byte)0;
        if (_13 == 0) goto L8;
        byte _14 = (ctx->GetU64(19) != ctx->GetU64(0)) ? (byte)1 : (byte)0;
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        if (_14 != 0) goto L6;
        ctx->SetU64(5, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
        ctx->SetS32(6, unchecked(ctx->GetS32(30) + 13952));
        ctx->SetU64(31, 4299512ul);
        ctx->SetS32(7, unchecked(ctx->GetS32(29) + 36));
        sub_004891E8(ctx, ram);
        int _15 = 1;
        ctx->SetU64(17, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        if (_15 != 0) goto L7;
    L6:
        ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(6, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(31, 4299536ul);
        ctx->SetS32(7, unchecked(ctx->GetS32(29) + 36));
        sub_004891E8(ctx, ram);
        int _16 = 1;
        ctx->SetU64(17, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        if (_16 != 0) goto L7;
    L8:
        byte _17 = (ctx->GetU64(19) != ctx->GetU64(0)) ? (byte)1 : (byte)0;
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        if (_17 != 0) goto L10;
        ctx->SetU64(5, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
        int _18 = 1;
        ctx->SetS32(6, unchecked(ctx->GetS32(30) + 13952));
        if (_18 != 0) goto LF;
    L10:
        ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(6, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
    LF:
        ctx->SetU64(31, 4299580ul);
        sub_004891C8(ctx, ram);
        ctx->SetU64(17, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
    // sub_00488940 gets the register 16 value after every attempt. If sp+36 then holds 1, register
    // 17 becomes the fixed negative -268435456 and the loop ends without the countdown test.
    L7:
        ctx->SetU64(31, 4299592ul);
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00488940(ctx, ram);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(29) + 36u))))));
        ctx->SetS32(2, 1);
        byte _19 = (ctx->GetU64(3) != ctx->GetU64(2)) ? (byte)1 : (byte)0;
        ctx->SetS32(2, unchecked(ctx->GetS32(18) + -1));
        if (_19 != 0) goto L3;
        ctx->SetS32(17, -268435456);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(22) + 100u))))));
    // When the word at register 22 + 100 is zero, sub_003BFF60 gets sub_003BD250's result and the
    // record base, which is sp+16 minus 64.
    L9:
        byte _20 = (ctx->GetU64(2) != ctx->GetU64(0)) ? (byte)1 : (byte)0;
        ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(29) + 16u))))));
        if (_20 != 0) goto L11;
        ctx->SetU64(31, 4299632ul);
        ctx->SetS32(16, unchecked(ctx->GetS32(16) + -64));
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(31, 4299644ul);
        ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_003BFF60(ctx, ram);
    // A non-zero sp+40, the caller's register 6, is used as an out pointer that receives register
    // 17.
    L11:
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(29) + 40u))))));
        byte _21 = (ctx->GetU64(2) != ctx->GetU64(0)) ? (byte)1 : (byte)0;
        if (_21 == 0) goto L12;
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(2)))), (uint)(ctx->GetU32(17)));
    L12:
        ctx->SetU64(2, (ulong)((ctx->GetS64(0) < ctx->GetS64(17)) ? 1 : 0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(29) + 192u)))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(29) + 176u)))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(29) + 160u)))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(29) + 144u)))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(29) + 128u)))));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(29) + 112u)))));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(29) + 96u)))));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(29) + 80u)))));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(29) + 64u)))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(29) + 48u)))));
        // Registers are reloaded from the offsets they were saved at before the frame is released.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 208));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// The routine raises the stack pointer by 192 and continues in sub_00419BC8, which lowers it
    /// by 48, so that frame starts 144 bytes above the pointer received here.
    /// </summary>
    public static void sub_00419BC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x419BC0u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 192));
        sub_00419BC8(ctx, ram);
    }

    /// <summary>
    /// The object address arrives in register 4 and is kept in register 16 across calls; registers
    /// 16 and 31 are saved in a 48-byte frame.
    /// </summary>
    public static void sub_00419BC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x419BC8u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -48));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(29) + 32u))), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(29) + 16u))), ctx->GetU64(31));
        ctx->SetU64(31, 4299740ul);
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        // sub_003F5FC0 gets the object first; the address 5242880 + 14704 is written to the
        // object's first word only after that call returns.
        sub_003F5FC0(ctx, ram);
        ctx->SetS32(3, 5242880);
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + 736));
        ctx->SetS32(3, unchecked(ctx->GetS32(3) + 14704));
        ctx->SetU64(31, 4299760ul);
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(16)))), (uint)(ctx->GetU32(3)));
        // sub_00438580 and sub_003DC8B0 receive the object's offsets 736 and 928.
        sub_00438580(ctx, ram);
        ctx->SetU64(31, 4299768ul);
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + 928));
        sub_003DC8B0(ctx, ram);
        // Register 2 starts at 3 and is compared with register 3 (-1) before each decrement, so
        // the loop makes five passes and leaves register 2 at -2; only registers change.
        ctx->SetS32(3, -1);
        ctx->SetS32(2, 4);
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + -1));
        byte _1;
        do {
            _1 = (ctx->GetU64(2) != ctx->GetU64(3)) ? (byte)1 : (byte)0;
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + -1));
        } while (_1 != 0);
        // A 32-bit float pattern is built from an upper half with 16 low bits ORed in and moved
        // into FPU register 0 bit for bit; it is stored at offset 960.
        ctx->SetS32(1, 1061945344);
        ctx->SetU64(1, ctx->GetU64(1) | 52429ul);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(2, 4849664);
        // The object address is recorded in the fixed global word at 4849664 + 1832.
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(2) + 1832u))), (uint)(ctx->GetU32(16)));
        ctx->SetS32(3, 1);
        // 640 and 448 go to offsets 24/28 and again to 716/720, and 1 goes to 888, 708, 712 and
        // 884; the remaining stores write zero.
        ctx->SetS32(4, 640);
        ctx->SetS32(2, 448);
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(16) + 960u))), ctx->GetFpuBits(0));
        ctx->SetS32(5, unchecked(ctx->GetS32(16) + 976));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(16) + 24u))), (uint)(ctx->GetU32(4)));
        ctx->SetS32(6, 4);
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(16) + 28u))), (uint)(ctx->GetU32(2)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(16) + 888u))), (uint)(ctx->GetU32(3)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(16) + 716u))), (uint)(ctx->GetU32(4)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(16) + 720u))), (uint)(ctx->GetU32(2)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(16) + 704u))), (uint)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(16) + 708u))), (uint)(ctx->GetU32(3)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(16) + 712u))), (uint)(ctx->GetU32(3)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(16) + 880u))), (uint)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(16) + 884u))), (uint)(ctx->GetU32(3)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(16) + 840u))), (uint)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(16) + 844u))), (uint)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(16) + 848u))), (uint)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(16) + 856u))), (uint)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(16) + 852u))), (uint)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(16) + 904u))), (uint)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(16) + 908u))), (uint)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(16) + 912u))), (uint)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(16) + 916u))), (uint)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(16) + 832u))), (uint)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(16) + 724u))), (uint)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(16) + 676u))), (uint)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(16) + 836u))), (uint)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(16) + 920u))), (uint)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(16) + 956u))), (uint)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(16) + 964u))), (uint)(ctx->GetU32(0)));
        // Two more patterns load FPU registers 0 and 1 for the loop below.
        ctx->SetS32(1, 1060306944);
        ctx->SetU64(1, ctx->GetU64(1) | 13107ul);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(1, 1032781824);
        ctx->SetU64(1, ctx->GetU64(1) | 23593ul);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        byte _2;
        // Five 32-byte entries are written at object + 976, 1008, 1040, 1072 and 1104. Register 6
        // starts at 4, and the loop continues while it stays non-negative after its decrement (3,
        // 2, 1, 0). Each entry gets FPU 0 in three words and FPU 1 in the fourth, and sp+0 to 12
        // receive the same four words on every pass.
        do {
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(5)))), ctx->GetFpuBits(0));
            ctx->SetS32(6, unchecked(ctx->GetS32(6) + -1));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(5) + 4u))), ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(5) + 8u))), ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(5) + 12u))), ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(29)))), ctx->GetFpuBits(0));
            ctx->SetS32(5, unchecked(ctx->GetS32(5) + 32));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(29) + 4u))), ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(29) + 8u))), ctx->GetFpuBits(0));
            _2 = (ctx->GetS64(6) >= 0L) ? (byte)1 : (byte)0;
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(29) + 12u))), ctx->GetFpuBits(1));
        } while (_2 != 0);
        // Offsets 992, 1024, 1056, 1088 and 1120 are each entry's offset 16 (976 + 16 plus
        // multiples of 32), receiving FPU 4, 3, 0, 1 and 2 in that order.
        ctx->SetS32(1, 1061945344);
        ctx->SetU64(1, ctx->GetU64(1) | 52429ul);
        ctx->SetFpuBits(4, ctx->GetU32(1));
        ctx->SetS32(3, 8);
        ctx->SetS32(1, 1062797312);
        ctx->SetU64(1, ctx->GetU64(1) | 39322ul);
        ctx->SetFpuBits(3, ctx->GetU32(1));
        // Register 2 returns the object address to the caller.
        ctx->SetU64(2, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetS32(1, 1063124992);
        ctx->SetU64(1, ctx->GetU64(1) | 47186ul);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(1, 1063321600);
        ctx->SetU64(1, ctx->GetU64(1) | 18350ul);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetS32(1, 1063452672);
        ctx->SetU64(1, ctx->GetU64(1) | 55050ul);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(16) + 992u))), ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(16) + 1024u))), ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(16) + 1056u))), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(16) + 1088u))), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(16) + 1120u))), ctx->GetFpuBits(2));
        // Offset 952 receives 8, and offsets 1136 to 1144 are cleared.
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(16) + 952u))), (uint)(ctx->GetU32(3)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(16) + 1136u))), (uint)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(16) + 1140u))), (uint)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(16) + 1144u))), (uint)(ctx->GetU32(0)));
        // Register 16 and the return address are reloaded from the frame before it is released and
        // control goes back through OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(29) + 32u)))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)((uint)(ctx->GetU32(29) + 16u)))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

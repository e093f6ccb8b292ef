/*
 * Seven routines work on emulated MIPS state: CpuContext holds the registers and ram the memory.
 * Following the MIPS calling convention, registers 4 to 6 carry arguments, 2 the result, 29 the
 * stack pointer and 31 the return address, and register 0 reads as zero. Four routines are the
 * same dispatcher: they read a descriptor, take a call target and an offset either from a table
 * entry or from the descriptor itself, add the offset to the descriptor's object pointer and call
 * indirectly. sub_002BE570 and sub_002BE660 test their second argument with sub_0047C808 against a
 * chain of fixed addresses, and a zero result selects the work to do. sub_002BE790 reads and
 * clears two words of an object. Every routine calls CheckEntry first and ends by passing register
 * 31 to OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;
public static partial class RecompiledFunctions {
    /// <summary>
    /// Reads a 12-byte descriptor at register 4. Halfword +0 is a base offset, halfword +2 a
    /// selector, +4 is either a halfword table offset or a direct address, and word +8 is an object
    /// pointer; the callee receives the object pointer plus the computed offset.
    /// </summary>
    public static unsafe void sub_002BE390(CpuContext* ctx, byte* ram) {
    if (RuntimeDispatcher.CheckEntry(2876304u, ctx, ram)) return;
    // Opens a 32-byte frame; the return address goes at sp+16 and sp+0..7 is scratch space for the
    // table entry.
    ctx->SetS32(29, ctx->GetS32(29) + (-32));
    ctx->SetU64(7, (ctx->GetU64(4) + ctx->GetU64(0)));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
    ctx->SetS32(8, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 2u)));
    // A negative selector skips the table lookup; the same sign test is repeated below to choose
    // the offset, and register 8 is unchanged in between.
    bool bneql_cond_l002be3b8 = ctx->GetS64(8) < 0;
    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8u));
    if (!bneql_cond_l002be3b8) {
    ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 4u)));
    // Selector >= 0: the table address is the word stored at object + halfword +4, and r3 becomes
    // that table plus selector*8, e.g. selector 2 and table 0x1000 give 0x1010.
    ctx->SetS32(3, (int)(ctx->GetU32(8) << 3));
    ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(2));
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
    // The unaligned load pair reads the 8 bytes ending one byte before r3, so selector 2 with
    // table 0x1000 reads 0x1008..0x100F and selector 1 reads the first entry.
    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFFF);
    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFF8);
    // Copies the entry to sp+0..7 so its halves can be read separately: on this little-endian
    // layout the word at sp+4 is the call target and the sign-extended halfword at sp+0 is an
    // extra offset.
    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0u);
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
    } else {
    // Negative selector: word +4 is the call target itself.
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u));
    }
    bool beql_cond_l002be3e8 = ctx->GetS64(8) < 0;
    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 0u)));
    if (!beql_cond_l002be3e8) {
    // Adds the entry's halfword to the descriptor's base offset, e.g. 8 and -4 give 4.
    ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0u)));
    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
    } else {
    // Negative selector: only the base offset from halfword +0 applies.
    ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
    }
    uint target = ctx->GetU32(3);
    // Register 31 is set before the indirect call, as a jump-and-link would, so the callee sees a
    // return address.
    ctx->SetU64(31, 2876408u);
    ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(2));
    RuntimeDispatcher.CallIndirect(target, ctx, ram);
    // Restores the saved return address and pops the frame; register 2 is left exactly as the
    // callee returned it.
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
    ctx->SetS32(29, ctx->GetS32(29) + 32);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same steps as sub_002BE390, with the descriptor in register 6, the selector in 7 and the
    /// object in 8; only the return address set before the call differs.
    /// </summary>
    public static unsafe void sub_002BE408(CpuContext* ctx, byte* ram) {
    if (RuntimeDispatcher.CheckEntry(2876424u, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + (-32));
    ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0)));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
    ctx->SetS32(7, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u)));
    bool bneql_cond_l002be458 = ctx->GetS64(7) < 0;
    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
    if (!bneql_cond_l002be458) {
    ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u)));
    ctx->SetS32(3, (int)(ctx->GetU32(7) << 3));
    ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFFF);
    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFF8);
    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0u);
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
    } else {
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
    }
    bool beql_cond_l002be488 = ctx->GetS64(7) < 0;
    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0u)));
    if (!beql_cond_l002be488) {
    ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0u)));
    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
    } else {
    ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
    }
    uint target = ctx->GetU32(3);
    ctx->SetU64(31, 2876528u);
    ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
    RuntimeDispatcher.CallIndirect(target, ctx, ram);
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
    ctx->SetS32(29, ctx->GetS32(29) + 32);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same steps as sub_002BE390, with the descriptor in register 5, the selector in 6 and the
    /// object in 7.
    /// </summary>
    public static unsafe void sub_002BE480(CpuContext* ctx, byte* ram) {
    if (RuntimeDispatcher.CheckEntry(2876544u, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + (-32));
    ctx->SetU64(5, (ctx->GetU64(4) + ctx->GetU64(0)));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
    ctx->SetS32(6, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2u)));
    bool bneql_cond_l002be4b0 = ctx->GetS64(6) < 0;
    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
    if (!bneql_cond_l002be4b0) {
    ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u)));
    ctx->SetS32(3, (int)(ctx->GetU32(6) << 3));
    ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFFF);
    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFF8);
    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0u);
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
    } else {
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
    }
    bool beql_cond_l002be4e0 = ctx->GetS64(6) < 0;
    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0u)));
    if (!beql_cond_l002be4e0) {
    ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0u)));
    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
    } else {
    ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
    }
    uint target = ctx->GetU32(3);
    ctx->SetU64(31, 2876648u);
    ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(2));
    RuntimeDispatcher.CallIndirect(target, ctx, ram);
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
    ctx->SetS32(29, ctx->GetS32(29) + 32);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same steps as sub_002BE408, with the same register use and its own return address.
    /// </summary>
    public static unsafe void sub_002BE4F8(CpuContext* ctx, byte* ram) {
    if (RuntimeDispatcher.CheckEntry(2876664u, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + (-32));
    ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0)));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
    ctx->SetS32(7, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u)));
    bool bneql_cond_l002be510 = ctx->GetS64(7) < 0;
    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
    if (!bneql_cond_l002be510) {
    ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u)));
    ctx->SetS32(3, (int)(ctx->GetU32(7) << 3));
    ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFFF);
    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFF8);
    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0u);
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
    } else {
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
    }
    bool beql_cond_l002be540 = ctx->GetS64(7) < 0;
    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0u)));
    if (!beql_cond_l002be540) {
    ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0u)));
    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
    } else {
    ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
    }
    uint target = ctx->GetU32(3);
    ctx->SetU64(31, 2876768u);
    ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
    RuntimeDispatcher.CallIndirect(target, ctx, ram);
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
    ctx->SetS32(29, ctx->GetS32(29) + 32);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_002BE570(CpuContext* ctx, byte* ram) {
    if (RuntimeDispatcher.CheckEntry(2876784u, ctx, ram)) return;
    // Saves registers 16 and 17 as 128-bit values at sp+32 and sp+16 and the return address at
    // sp+0; register 16 then keeps the object and 17 the second argument across the calls.
    ctx->SetS32(29, ctx->GetS32(29) + (-48));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
    ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
    ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
    ctx->SetS32(4, 5046272);
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
    ctx->SetU64(31, 2876820u);
    // Each test passes a fixed address of the form 5046272 plus a negative offset in register 4;
    // the first test uses the incoming register 5, and register 17 holds a copy of it.
    ctx->SetS32(4, ctx->GetS32(4) + -14120);
    sub_0047C808(ctx, ram);
    // A zero result selects that test's branch; any other result moves on to the next address.
    bool beql_cond_l002be5e8 = ctx->GetU64(2) == ctx->GetU64(0);
    if (!beql_cond_l002be5e8) {
    ctx->SetS32(4, 5046272);
    ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
    ctx->SetU64(31, 2876856u);
    ctx->SetS32(4, ctx->GetS32(4) + -14096);
    sub_0047C808(ctx, ram);
    bool bneql_cond_l002be660 = !(ctx->GetU64(2) == ctx->GetU64(0));
    // Set before the branch because both paths build their next address from 5046272.
    ctx->SetS32(4, 5046272);
    if (!bneql_cond_l002be660) {
    ctx->SetS32(5, 5046272);
    ctx->SetS32(4, ctx->GetS32(16) + 368);
    ctx->SetS32(5, ctx->GetS32(5) + -13904);
    ctx->SetU64(31, 2876884u);
    ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
    // Second test gave zero: calls sub_0027CD58 with object+368, a fixed address and zero, then
    // clears the words at +156 and +148.
    sub_0027CD58(ctx, ram);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 156u, ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 148u, ctx->GetU32(0));
    } else {
    ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
    ctx->SetU64(31, 2876908u);
    ctx->SetS32(4, ctx->GetS32(4) + -14168);
    sub_0047C808(ctx, ram);
    bool bneql_cond_l002be62c = !(ctx->GetU64(2) == ctx->GetU64(0));
    // Third test nonzero: two more tests follow. A zero third test only clears the word at +352,
    // in the else branch below.
    if (bneql_cond_l002be62c) {
    ctx->SetS32(4, 5046272);
    ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
    ctx->SetU64(31, 2876936u);
    ctx->SetS32(4, ctx->GetS32(4) + -14144);
    sub_0047C808(ctx, ram);
    bool beql_cond_l002be600 = !(ctx->GetU64(2) == ctx->GetU64(0));
    ctx->SetS32(4, 5046272);
    if (!beql_cond_l002be600) {
    // Fourth test gave zero: clears +352, calls sub_0027CD58 on object+368 with another fixed
    // address and zero, then clears +140.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 352u, ctx->GetU32(0));
    ctx->SetS32(5, 5046272);
    ctx->SetS32(5, ctx->GetS32(5) + -13912);
    ctx->SetS32(4, ctx->GetS32(16) + 368);
    ctx->SetU64(31, 2876968u);
    ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
    sub_0027CD58(ctx, ram);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 140u, ctx->GetU32(0));
    } else {
    ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
    ctx->SetU64(31, 2876988u);
    ctx->SetS32(4, ctx->GetS32(4) + -14072);
    sub_0047C808(ctx, ram);
    bool bneql_cond_l002be618 = !(ctx->GetU64(2) == ctx->GetU64(0));
    // Fifth test gave zero: stores 1 at +144. When none of the five tests gives zero, no field is
    // written.
    if (!bneql_cond_l002be618) {
    ctx->SetS32(2, 1);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144u, ctx->GetU32(2));
    }
    }
    } else {
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 352u, ctx->GetU32(0));
    }
    }
    } else {
    // First test gave zero: +148 becomes 0, +156 becomes 1, and register 2 returns 1.
    ctx->SetS32(2, 1);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 148u, ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 156u, ctx->GetU32(2));
    }
    // Restores registers 16, 17 and 31 from the slots they were saved to and frees the 48-byte
    // frame.
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
    ctx->SetS32(29, ctx->GetS32(29) + 48);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_002BE660(CpuContext* ctx, byte* ram) {
    if (RuntimeDispatcher.CheckEntry(2877024u, ctx, ram)) return;
    // Uses a 64-byte frame: registers 18, 17 and 16 go at sp+16, +32 and +48, and the return
    // address at sp+0.
    ctx->SetS32(29, ctx->GetS32(29) + (-64));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
    ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
    ctx->SetS32(4, 32);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
    ctx->SetU64(31, 2877060u);
    ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
    // Calls sub_00344028 with 32 in register 4; its result becomes the buffer kept in register 16
    // and returned at the end.
    sub_00344028(ctx, ram);
    ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
    ctx->SetS32(4, 5046272);
    // Zeroes the first byte of that buffer before any branch passes it on.
    Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 0u, (byte)ctx->GetU32(0));
    ctx->SetS32(4, ctx->GetS32(4) + -14248);
    ctx->SetU64(31, 2877084u);
    ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
    sub_0047C808(ctx, ram);
    // Uses the same zero-selects pattern as sub_002BE570, with register 18 holding the object and
    // register 17 the tested argument.
    bool beql_cond_l002be768 = !(ctx->GetU64(2) == ctx->GetU64(0));
    ctx->SetS32(4, 5046272);
    if (!beql_cond_l002be768) {
    ctx->SetS32(2, 1);
    ctx->SetS32(5, 5046272);
    // First test gave zero: sets the word at object+136 to 1 and passes the buffer and a fixed
    // address to sub_0047C954.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 136u, ctx->GetU32(2));
    ctx->SetS32(5, ctx->GetS32(5) + -27072);
    ctx->SetU64(31, 2877116u);
    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
    sub_0047C954(ctx, ram);
    } else {
    ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
    ctx->SetU64(31, 2877136u);
    ctx->SetS32(4, ctx->GetS32(4) + -14232);
    sub_0047C808(ctx, ram);
    bool beql_cond_l002be7f4 = !(ctx->GetU64(2) == ctx->GetU64(0));
    ctx->SetS32(4, 5046272);
    if (!beql_cond_l002be7f4) {
    ctx->SetS32(5, 5046272);
    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
    ctx->SetS32(5, ctx->GetS32(5) + -27088);
    ctx->SetU64(31, 2877164u);
    // The second and third tests both call sub_003D6990 with the buffer and the same fixed
    // address; they differ only in register 6, which is 390 here and zero in the third.
    ctx->SetS32(6, 390);
    sub_003D6990(ctx, ram);
    } else {
    ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
    ctx->SetU64(31, 2877184u);
    ctx->SetS32(4, ctx->GetS32(4) + -14208);
    sub_0047C808(ctx, ram);
    bool beql_cond_l002be7c8 = !(ctx->GetU64(2) == ctx->GetU64(0));
    ctx->SetS32(4, 5046272);
    if (!beql_cond_l002be7c8) {
    ctx->SetS32(5, 5046272);
    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
    ctx->SetS32(5, ctx->GetS32(5) + -27088);
    ctx->SetU64(31, 2877212u);
    ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
    sub_003D6990(ctx, ram);
    } else {
    ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
    ctx->SetU64(31, 2877232u);
    ctx->SetS32(4, ctx->GetS32(4) + -14184);
    sub_0047C808(ctx, ram);
    bool bneql_cond_l002be7ac = !(ctx->GetU64(2) == ctx->GetU64(0));
    ctx->SetS32(5, 5046272);
    if (!bneql_cond_l002be7ac) {
    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
    ctx->SetU64(31, 2877252u);
    ctx->SetS32(5, ctx->GetS32(5) + -24984);
    sub_0047C954(ctx, ram);
    // Fourth test: after the first sub_0047C954 call, a second one runs only when the word at +360
    // is nonzero and the signed word at +220 is below 2, e.g. for 1 or -3 but not for 2.
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 360u));
    bool bnel_cond_l002be7b4 = !(ctx->GetU64(3) == ctx->GetU64(0));
    if (bnel_cond_l002be7b4) {
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 220u));
    ctx->SetU64(2, (ctx->GetS64(2) < 2 ? 1UL : 0UL));
    bool beql_cond_l002be7a8 = ctx->GetU64(2) == ctx->GetU64(0);
    ctx->SetS32(5, 5046272);
    if (!beql_cond_l002be7a8) {
    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
    ctx->SetU64(31, 2877292u);
    ctx->SetS32(5, ctx->GetS32(5) + -23968);
    sub_0047C954(ctx, ram);
    }
    }
    }
    }
    }
    }
    // Every path, including the one where no test gives zero, ends by passing the buffer to
    // sub_0047CA6C.
    ctx->SetU64(31, 2877300u);
    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
    sub_0047CA6C(ctx, ram);
    // Returns the buffer pointer in register 2, replacing whatever sub_0047CA6C left there.
    ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
    ctx->SetS32(29, ctx->GetS32(29) + 64);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the word at object+356 in register 2, reading it before clearing it and the word at
    /// +152. It uses no stack frame, so register 31 reaches OnReturn as received.
    /// </summary>
    public static unsafe void sub_002BE790(CpuContext* ctx, byte* ram) {
    if (RuntimeDispatcher.CheckEntry(2877328u, ctx, ram)) return;
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 356u));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 152u, ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 356u, ctx->GetU32(0));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

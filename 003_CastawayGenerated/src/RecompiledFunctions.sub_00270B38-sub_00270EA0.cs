/*
 * Each method carries out one machine-level routine on a CpuContext register file and the byte*
 * RAM image, following MIPS conventions: register 29 is the stack pointer, 31 the return address,
 * 4 to 8 carry arguments, 2 carries a result, and register 0 reads as zero, so adding it copies a
 * register. Every routine passes the entry check, reserves a stack frame, saves the registers it
 * will reuse, makes its calls, restores the saved registers at the same offsets and leaves through
 * OnReturn. The routines share state through two global addresses and through the words at offsets
 * 120 and 124 of the object passed in register 4. Offset 5308416 + 19376 is handed to
 * sub_00328A40, sub_00326530, sub_00349E38 and sub_00349CB8. sub_00270B38, sub_00270C50 and
 * sub_00270DE0 write those two words, and sub_00270C90 and sub_00270EA0 clear them. sub_00270C50
 * and sub_00270C90 use one address and key pair, and sub_00270DE0 and sub_00270EA0 use another.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>Function at 0x00270B38.</summary>
    public static unsafe void sub_00270B38(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the body is skipped entirely and OnReturn is not reached
        // from here.
        if (RuntimeDispatcher.CheckEntry(0x270B38u, ctx, ram)) return;
        // Reserves a 64-byte frame; the unsigned addition of -64 wraps, so it is the same as
        // subtracting 64 from the stack pointer.
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + unchecked((uint)(-64))));
        ctx->SetS32(5, 4980736);
        // Saves registers 16, 17 and 18 as 128-bit values at offsets 48, 32 and 16, and the return
        // address at offset 0. The epilogue reads them back from the same offsets, so any change
        // to the frame layout must be made in both places.
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 48u, ctx->GetVec(16));
        // Addresses are formed in two steps: an upper value, then a signed offset. Here 4980736 -
        // 5960 = 4974776 becomes the second argument of the first sub_0034B3F0 call.
        ctx->SetS32(5, (int)((uint)ctx->GetS32(5) + unchecked((uint)(-5960))));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 16u, ctx->GetVec(18));
        ctx->SetS32(16, 5308416);
        // Keeps the incoming object pointer in register 18, a saved register, because register 4
        // is reused for every call that follows.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // Register 16 = 5308416 + 19760 = 5328176 is the first argument for every sub_0034B3F0
        // call in this routine. Only the second argument changes between those calls.
        ctx->SetS32(16, (int)((uint)ctx->GetS32(16) + (uint)(19760)));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 31 is set to the address just after the call so that the callee's OnReturn
        // comes back here. Every call site in this file follows the same pattern.
        ctx->SetU64(31, 0x270b68UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0034B3F0(ctx, ram);
        ctx->SetS32(5, 4980736);
        // Register 4 is loaded again from register 16 before each call, because the previous
        // callee may have changed it.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x270b78UL);
        ctx->SetS32(5, (int)((uint)ctx->GetS32(5) + unchecked((uint)(-8056))));
        sub_0034B3F0(ctx, ram);
        ctx->SetS32(2, 5308416);
        ctx->SetU64(31, 0x270b84UL);
        // 4294944420u is -22876 in 32 bits, so the unsigned sum wraps to 5308416 - 22876 =
        // 5285540. The word stored there becomes the only argument to sub_00353140.
        ctx->SetS32(4, (int)((int)((uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + 4294944420u))));
        sub_00353140(ctx, ram);
        ctx->SetS32(5, 4980736);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x270b94UL);
        ctx->SetS32(5, (int)((uint)ctx->GetS32(5) + unchecked((uint)(-8024))));
        sub_0034B3F0(ctx, ram);
        // Loads the pointer kept at offset 8 of the object. The store 112 bytes into the object it
        // points to clears a word there, not a word in the object itself.
        ctx->SetS32(2, (int)((int)((uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(18) + 8u))));
        ctx->SetS32(17, 5308416);
        // Clears offsets 128, 132, 12 and 124 of the object and stores 1, held in register 3, at
        // offset 120.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(18) + 128u, (uint)ctx->GetS32(0));
        ctx->SetS32(3, 1);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(18) + 132u, (uint)ctx->GetS32(0));
        // Register 17 = 5308416 + 19376 = 5327792 is the shared global address. It is passed to
        // sub_00328A40 together with 0 in register 5 and 8 in register 6.
        ctx->SetS32(17, (int)((uint)ctx->GetS32(17) + (uint)(19376)));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(2) + 112u, (uint)ctx->GetS32(0));
        ctx->SetS32(6, 8);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(18) + 12u, (uint)ctx->GetS32(0));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(18) + 124u, (uint)ctx->GetS32(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x270bccUL);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(18) + 120u, (uint)ctx->GetS32(3));
        sub_00328A40(ctx, ram);
        ctx->SetS32(5, 4980736);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x270bdcUL);
        ctx->SetS32(5, (int)((uint)ctx->GetS32(5) + unchecked((uint)(-5928))));
        sub_0034B3F0(ctx, ram);
        ctx->SetS32(4, 4980736);
        ctx->SetU64(31, 0x270be8UL);
        ctx->SetS32(4, (int)((uint)ctx->GetS32(4) + unchecked((uint)(-5896))));
        sub_0027BD20(ctx, ram);
        // The result of sub_0027BD20 goes straight in as the second argument of sub_00326530, with
        // the shared address first and 0 third.
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x270bf8UL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00326530(ctx, ram);
        ctx->SetS32(5, 4980736);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x270c08UL);
        ctx->SetS32(5, (int)((uint)ctx->GetS32(5) + unchecked((uint)(-5880))));
        sub_0034B3F0(ctx, ram);
        // Restores registers 16 to 18 and the return address, then pops the 64-byte frame before
        // returning.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + (uint)(64)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Function at 0x00270C20.</summary>
    public static unsafe void sub_00270C20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x270C20u, ctx, ram)) return;
        // Only the entry check runs here. This routine itself changes no register or memory before
        // control goes back to register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Function at 0x00270C28.</summary>
    public static unsafe void sub_00270C28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x270C28u, ctx, ram)) return;
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + unchecked((uint)(-16))));
        ctx->SetS32(4, 5308416);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x270c3cUL);
        // Passes the shared address 5308416 + 19376 to sub_00349E38 as its only argument. A
        // 16-byte frame saves just the return address across the call.
        ctx->SetS32(4, (int)((uint)ctx->GetS32(4) + (uint)(19376)));
        sub_00349E38(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + (uint)(16)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Function at 0x00270C48.</summary>
    public static unsafe void sub_00270C48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x270C48u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Function at 0x00270C50.</summary>
    public static unsafe void sub_00270C50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x270C50u, ctx, ram)) return;
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + unchecked((uint)(-32))));
        ctx->SetS32(5, 2003566592);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 16u, ctx->GetVec(16));
        // Builds a 32-bit key by ORing a low 16-bit part into the upper value. sub_00270C90
        // rebuilds the same key.
        ctx->SetU64(5, (ulong)((long)ctx->GetU64(5) | (long)55925UL));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, 5832704);
        ctx->SetU64(31, 0x270c74UL);
        // Register 4 = 5832704 - 30144 = 5802560. The result of sub_004128A0 is not kept.
        ctx->SetS32(4, (int)((uint)ctx->GetS32(4) + unchecked((uint)(-30144))));
        sub_004128A0(ctx, ram);
        ctx->SetS32(3, 1);
        // Stores 0 at offset 120 and 1 at offset 124, the reverse of the values sub_00270B38
        // leaves in those two fields.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 120u, (uint)ctx->GetS32(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 124u, (uint)ctx->GetS32(3));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + (uint)(32)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Function at 0x00270C90.</summary>
    public static unsafe void sub_00270C90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x270C90u, ctx, ram)) return;
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + unchecked((uint)(-32))));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // The word at offset 120 is used as a pointer here. When it is zero, the indirect call is
        // skipped.
        ctx->SetS32(6, (int)((int)((uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 120u))));
        bool b = ctx->GetU64(6) == ctx->GetU64(0);
        // Register 5 is set to 3 on both paths, so the indirect target always receives 3 as its
        // second argument.
        ctx->SetS32(5, 3);
        if (!b) {
            ctx->SetS32(2, (int)((int)((uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(6) + 132u))));
            // The table referenced at offset 132 holds a signed 16-bit adjustment at offset 8 and
            // a call target at offset 12. For example, pointer 0x600000 with adjustment -8 gives
            // 0x5FFFF8 as the first argument.
            ctx->SetS32(4, (int)((int)((uint)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetS32(2) + 8u))));
            ctx->SetS32(3, (int)((int)((uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + 12u))));
            uint __target = ctx->GetU32(3);
            ctx->SetU64(31, 0x270cc0UL);
            ctx->SetS32(4, (int)((uint)ctx->GetS32(6) + (uint)ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(__target, ctx, ram);
        }
        // Offset 120 is cleared whether or not the indirect call ran.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 120u, (uint)ctx->GetS32(0));
        ctx->SetS32(4, 5832704);
        ctx->SetS32(5, 2003566592);
        ctx->SetS32(4, (int)((uint)ctx->GetS32(4) + unchecked((uint)(-30144))));
        ctx->SetU64(5, (ulong)((long)ctx->GetU64(5) | (long)55925UL));
        ctx->SetU64(31, 0x270cdcUL);
        ctx->SetS32(6, 1);
        // Calls sub_0040DD78 with the same address and key that sub_00270C50 passes to
        // sub_004128A0, plus 1 in register 6.
        sub_0040DD78(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + (uint)(32)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Function at 0x00270CF0.</summary>
    public static unsafe void sub_00270CF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x270CF0u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Function at 0x00270CF8.</summary>
    public static unsafe void sub_00270CF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x270CF8u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Function at 0x00270D00.</summary>
    public static unsafe void sub_00270D00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x270D00u, ctx, ram)) return;
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + unchecked((uint)(-48))));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 32u, ctx->GetVec(16));
        // The return address is saved at offset 16, not 0, because offsets 0 to 15 hold a
        // four-float array that is passed to sub_0040B8D0.
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetS32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(31, 0x270d14UL);
        // Register 4 is copied to register 16 before the call, and register 4 reaches sub_003BD250
        // unchanged.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_003BD250(ctx, ram);
        ctx->SetS32(6, 16);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(5, 160);
        ctx->SetU64(31, 0x270d2cUL);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // The result of sub_003BD250 is passed on together with 160, 16, 0 and 0 in registers 5 to
        // 8.
        sub_003BFC60(ctx, ram);
        ctx->SetU64(31, 0x270d34UL);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003FE098(ctx, ram);
        ctx->SetS32(3, 4849664);
        ctx->SetS32(1, 1107296256);
        // By IEEE-754, the bits 0x42000000 are 32.0 and, later, 0x3F000000 is 0.5.
        ctx->SetFpuBits(3, (uint)ctx->GetS32(1));
        // Loads a pointer from 4849664 + 1832. The integer at offset 28 of that object is
        // converted to float and becomes the divisor of 32.0.
        ctx->SetS32(6, (int)((int)((uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + 1832u))));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // The result of sub_003FE098 is stored at offset 32 of the object and also becomes the
        // first argument of sub_0040B8D0.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(16) + 32u, (uint)ctx->GetS32(2));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 24u));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(6) + 28u));
        ctx->F[4] = Ps2Float.CvtSW((int)ctx->GetFpuBits(4));
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(5, (uint)ctx->GetS32(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 16u));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[5]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(16) + 20u));
        ctx->F[3] = Ps2Float.Div(ctx->F[3], ctx->F[4]);
        // The original value at offset 20 is stored here before register F2 has 32/n added to it,
        // so the order of these steps decides which slot gets which value.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 4u, ctx->GetFpuBits(2));
        ctx->F[4] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 8u, ctx->GetFpuBits(4));
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[3]);
        // The array becomes {x - w/2, y, x + w/2, y + 32/n}, taking x, y and w from offsets 16, 20
        // and 24. For example, x=100, y=10, w=40 and n=4 give {80, 10, 120, 18}.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 0u, ctx->GetFpuBits(0));
        ctx->SetU64(31, 0x270d94UL);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 12u, ctx->GetFpuBits(2));
        // Register 5 points at the stack array, so sub_0040B8D0 reads the four floats in place.
        sub_0040B8D0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetS32(29) + 16u));
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + (uint)(48)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Function at 0x00270DC0.</summary>
    public static unsafe void sub_00270DC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x270DC0u, ctx, ram)) return;
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + unchecked((uint)(-16))));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x270dd0UL);
        // Calls sub_0026B728 with the caller's arguments untouched and saves only the return
        // address.
        sub_0026B728(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + (uint)(16)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Function at 0x00270DE0.</summary>
    public static unsafe void sub_00270DE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x270DE0u, ctx, ram)) return;
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + unchecked((uint)(-64))));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 16u, ctx->GetVec(18));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 32u, ctx->GetVec(17));
        ctx->SetS32(4, 5963776);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x270e04UL);
        ctx->SetS32(4, (int)((uint)ctx->GetS32(4) + unchecked((uint)(-31936))));
        // Keeps the incoming object in register 18, then calls sub_00456440 with 5963776 - 31936 =
        // 5931840.
        sub_00456440(ctx, ram);
        ctx->SetS32(17, 5308416);
        ctx->SetS32(3, 5308416);
        ctx->SetS32(4, 1);
        // Loads an object pointer from 5308416 + 4888. Its first word is cleared, offsets 44 and
        // 12 are set to 1, and offset 8 is cleared.
        ctx->SetS32(2, (int)((int)((uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(3) + 4888u))));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(2), (uint)ctx->GetS32(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2) + 52u));
        // Reads back the zero just stored at offset 0, so the comparison tests whether the float
        // at offset 52 equals 0.0.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(2)));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(2) + 44u, (uint)ctx->GetS32(4));
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(2) + 12u, (uint)ctx->GetS32(4));
        bool b = !ctx->Cop1Condition;
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(2) + 8u, (uint)ctx->GetS32(0));
        if (!b) {
            ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + (uint)(19376)));
            ctx->SetS32(3, -65536);
            ctx->SetS32(2, (int)((int)((uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(4) + 212u))));
            // The mask is 0xFFFF0000 | 0xFFF1 = ...FFF1. The AND clears bits 1 to 3 of the word at
            // offset 212 of the shared address, and the OR sets bit 0. For example, 0x0E becomes
            // 0x00 and then 0x01.
            ctx->SetU64(3, (ulong)((long)ctx->GetU64(3) | (long)65521UL));
            ctx->SetU64(2, (ulong)((long)ctx->GetU64(2) & (long)ctx->GetU64(3)));
            ctx->SetU64(2, (ulong)((long)ctx->GetU64(2) | (long)1UL));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(4) + 212u, (uint)ctx->GetS32(2));
        }
        ctx->SetS32(16, 5832704);
        ctx->SetS32(5, 2136604672);
        ctx->SetS32(16, (int)((uint)ctx->GetS32(16) + unchecked((uint)(-6384))));
        // Builds the second key, used with register 16 = 5832704 - 6384 = 5826320. sub_00270EA0
        // uses the same pair.
        ctx->SetU64(5, (ulong)((long)ctx->GetU64(5) | (long)48173UL));
        ctx->SetU64(31, 0x270e68UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_004128A0(ctx, ram);
        ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + (uint)(19376)));
        ctx->SetU64(31, 0x270e74UL);
        // This store runs before sub_00349CB8 is called, so offset 120 gets the result of the
        // first sub_004128A0 call.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(18) + 120u, (uint)ctx->GetS32(2));
        sub_00349CB8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x270e80UL);
        // The result of sub_00349CB8 on the shared address becomes the key for the second
        // sub_004128A0 call, whose result is stored at offset 124.
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        sub_004128A0(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(18) + 124u, (uint)ctx->GetS32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + (uint)(64)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Function at 0x00270EA0.</summary>
    public static unsafe void sub_00270EA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x270EA0u, ctx, ram)) return;
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + unchecked((uint)(-48))));
        ctx->SetS32(5, 2136604672);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 32u, ctx->GetVec(16));
        ctx->SetU64(5, (ulong)((long)ctx->GetU64(5) | (long)48173UL));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetS32(29) + 16u, ctx->GetVec(17));
        ctx->SetS32(16, 5832704);
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(16, (int)((uint)ctx->GetS32(16) + unchecked((uint)(-6384))));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x270ed0UL);
        ctx->SetS32(6, 1);
        // Calls sub_0040DE70 with the address and key that sub_00270DE0 gives to sub_004128A0,
        // plus 1, and then clears offset 120.
        sub_0040DE70(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(17) + 120u, (uint)ctx->GetS32(0));
        ctx->SetS32(4, 5308416);
        ctx->SetU64(31, 0x270ee0UL);
        ctx->SetS32(4, (int)((uint)ctx->GetS32(4) + (uint)(19376)));
        sub_00349CB8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x270ef0UL);
        ctx->SetS32(6, 1);
        // Repeats the call with the key that sub_00349CB8 returns for the shared address, then
        // clears offset 124.
        sub_0040DE70(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(17) + 124u, (uint)ctx->GetS32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetS32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + (uint)(48)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

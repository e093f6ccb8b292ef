/*
 * Each method carries out one routine over a register context and a byte array used as memory. It
 * first lets RuntimeDispatcher.CheckEntry claim the entry address, then works on numbered
 * registers, with register 29 as the stack pointer, register 31 as the return address, inputs in
 * registers 4 and up, and register 0 read as zero, so adding it copies a register and storing it
 * clears memory. Routines that make calls push register 31, plus any of registers 16 to 18 they
 * overwrite, into a stack frame and restore them before passing register 31 to
 * RuntimeDispatcher.OnReturn. Calls go directly to another method here, or through
 * RuntimeDispatcher.CallIndirect with an address read from a table in memory, after loading
 * register 31 with the address to resume at.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Forwards a call through a table. The word at register 4 plus 32 points to a table whose
    /// signed halfword at 104 is added to register 4 and whose word at 108 is the target address.
    /// Register 6 is passed as -1, and register 5 passes through untouched.
    /// </summary>
    public static unsafe void sub_00436D58(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the routine does nothing and returns at once.
        if (RuntimeDispatcher.CheckEntry(0x436D58u, ctx, ram)) return;
        // A 16-byte frame holds only the saved return address, because register 31 is overwritten
        // before the indirect call.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(6, -1);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 32u));
        // The halfword is sign-extended, so 0xFFF8 becomes -8; with register 4 at 0x1000, the
        // callee then receives 0xFF8.
        ctx->SetS32(7, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108u));
        // The target is captured before register 4 is adjusted, so the adjustment cannot change
        // which entry is called.
        var tableTarget_00436D80 = ctx->GetU32(2);
        ctx->SetU64(31, 0x436D78u);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(7));
        RuntimeDispatcher.CallIndirect(tableTarget_00436D80, ctx, ram);
        // Reloading register 31 from the frame undoes the call setup, so OnReturn gets this
        // routine's own caller.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Takes an object in register 4 and a value in register 5. It calls sub_00409718 with both
    /// unchanged, then calls sub_00428F48 on the object only if the word at object plus 44 is
    /// nonzero and bit 0 of register 5 differs from bit 0 of the word at object plus 8 as read on
    /// entry.
    /// </summary>
    public static unsafe void sub_00436D88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x436D88u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        ctx->SetU64(31, 0x436DB0u);
        // The bit is taken before the call and kept in register 18, which this routine saves, so
        // the later test uses the value from entry whatever sub_00409718 leaves in memory.
        ctx->SetU64(18, ctx->GetU64(2) & 1u);
        sub_00409718(ctx, ram);

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u));
        var compareLeft_00A4995E = ctx->GetU64(2);
        ctx->SetU64(2, ctx->GetU64(17) & 1u);
        // Example: with entry bit 1 and register 5 equal to 2 (bit 0 clear), the bits differ and
        // sub_00428F48 runs; if the word at plus 44 is zero, nothing is called.
        if (compareLeft_00A4995E != ctx->GetU64(0))
        {
            if (ctx->GetU64(2) != ctx->GetU64(18))
            {
                ctx->SetU64(31, 0x436DCCu);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00428F48(ctx, ram);
            }
        }

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Tears down several links of the object in register 4. It may make a table call on the object
    /// at plus 44, runs table calls on a fixed-address object before and after, clears the words at
    /// plus 36 and plus 40 through sub_0042D400, and zeroes each of the three slots.
    /// </summary>
    public static unsafe void sub_00436DE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x436DE8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u));
        var compareLeft_00A49A09 = ctx->GetU64(6);
        ctx->SetS32(5, 3);
        // When the slot at plus 44 is set, that object's table at its plus 36 supplies a halfword
        // offset at 8 and a target at 12, and register 5 carries 3.
        if (compareLeft_00A49A09 != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 36u));
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
            var tableTarget_00436E38 = ctx->GetU32(3);
            ctx->SetU64(31, 0x436E20u);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(tableTarget_00436E38, ctx, ram);
        }

        // The slot is cleared on both paths, so a repeated call finds zero and skips the table
        // call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44u, ctx->GetU32(0));
        // Register 18 gets a fixed address built from two constants, and register 17 points 736
        // bytes past it. The word there is the table pointer for the two table calls that follow.
        ctx->SetS32(2, 5832704);
        ctx->SetS32(18, ctx->GetS32(2) + 20432);
        ctx->SetS32(5, -65536);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 736u));
        ctx->SetS32(17, ctx->GetS32(18) + 736);
        // ORing the low half into the loaded upper half leaves all low 32 bits of register 5 set.
        ctx->SetU64(5, ctx->GetU64(5) | 65535u);
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
        var tableTarget_00436F08 = ctx->GetU32(2);
        ctx->SetU64(31, 0x436E4Cu);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(17));
        RuntimeDispatcher.CallIndirect(tableTarget_00436F08, ctx, ram);

        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
        var compareLeft_00A49A15 = ctx->GetU64(5);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // A nonzero word at plus 36 is passed in register 5 to sub_0042D400, with register 4 set
        // to the fixed address plus 736 and register 6 zero, and the word is then cleared.
        if (compareLeft_00A49A15 != ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x436E60u);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0042D400(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetU32(0));
        }

        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));
        // Same treatment for the word at plus 40. Both branches re-read the table pointer from
        // register 18, because register 3 is not kept across the calls made in between.
        if (ctx->GetU64(5) != ctx->GetU64(0))
        {
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x436E7Cu);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0042D400(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, ctx->GetU32(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 736u));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 736u));
        }

        // Final table call on the fixed-address object, using the entry at 24 for the offset and
        // 28 for the target.
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        var tableTarget_00436F8C = ctx->GetU32(2);
        ctx->SetU64(31, 0x436E94u);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(17));
        RuntimeDispatcher.CallIndirect(tableTarget_00436F8C, ctx, ram);

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Calls sub_003DF4A8 with register 4 set to the incoming register 5 and register 5 set to the
    /// address 48 bytes into the object in register 4. Afterwards it zeroes the byte at object plus
    /// 51.
    /// </summary>
    public static unsafe void sub_00436EB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x436EB0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        // The field address is kept in register 16, which is saved in the frame, so the byte store
        // after the call still has it.
        ctx->SetS32(16, ctx->GetS32(4) + 48);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(31, 0x436ECCu);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003DF4A8(ctx, ram);

        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 3u, (byte)ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// From signed integers x and y at register 4, writes four floats at register 5: c minus x
    /// times k, c minus y times k, x times k plus c, and y times k plus c. Here k and c are the
    /// constant bit patterns placed in FPU registers 3 and 2. It makes no calls, so it needs no
    /// frame.
    /// </summary>
    public static unsafe void sub_00436EE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x436EE0u, ctx, ram)) return;
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        // CvtSW treats the loaded bits as a signed integer and converts that to a float.
        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(3, ctx->GetU32(1));
        ctx->SetS32(1, 1157627904);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
        ctx->F[1] = Ps2Float.Sub(ctx->F[2], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
        ctx->F[0] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetFpuBits(0));
        // The inputs are read again for the last two outputs, so the output must not overlap the
        // input. If register 5 equaled register 4, this read would see the float bits already
        // written.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12u, ctx->GetFpuBits(0));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Copies fields of the object in register 4 into the words that registers 5 through 10 point
    /// at. The word at plus 60 selects the source for the outputs at registers 7 and 9.
    /// </summary>
    public static unsafe void sub_00436F48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x436F48u, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 60u));
        // When the word at plus 60 is zero, register 7's output comes from a linked object, and
        // register 9's output does too, but only if bit 0 of the word at plus 8 is set; otherwise
        // it is zero.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 36u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            // A logical shift by 13 with zero fill: 0x4000 gives 2, and 0x80000000 gives 0x40000.
            ctx->SetS32(3, (int)(ctx->GetU32(3) >> 13));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
            ctx->SetU64(2, ctx->GetU64(2) & 1u);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(9), ctx->GetU32(0));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 40u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                ctx->SetS32(2, (int)(ctx->GetU32(2) >> 13));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(9), ctx->GetU32(2));
            }

            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 52u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 56u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10), ctx->GetU32(3));
        }
        else
        {
            // When the word at plus 60 is nonzero, register 7's output is the word at plus 64 and
            // register 9's output is zero. The other four copies match the first branch.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 52u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 56u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10), ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(9), ctx->GetU32(0));
        }

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Unpacks the flag word at register 4 plus 8. It writes bit 1 to register 5's target, the word
    /// at plus 48 to register 6's target, and 1 or 0 to register 7's target for whether the low two
    /// bits are both set. It also stores FPU register 0's constant bits to register 8's target.
    /// </summary>
    public static unsafe void sub_00436FD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x436FD8u, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // The shift is arithmetic, but masking with 1 afterwards makes the sign irrelevant. For a
        // flag word of 6, bit 1 gives 1.
        ctx->SetS32(2, ctx->GetS32(2) >> 1);
        ctx->SetU64(2, ctx->GetU64(2) & 1u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 48u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        ctx->SetU64(2, ctx->GetU64(2) & 3u);
        ctx->SetU64(2, ctx->GetU64(2) ^ 3u);
        // XOR with 3 yields zero only when both low bits are set, and the unsigned less-than-1
        // test turns that zero into 1. So 7 gives 1, while 6 gives 2 and then 0.
        ctx->SetU64(2, ctx->GetU64(2) < 1u ? 1u : 0u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetFpuBits(0));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// With register 4 as object A and register 5 as object B, makes four calls in a fixed order.
    /// It runs B's table entries at 56/60 and then 64/68, then a target from A's linked table, then
    /// B's entry at 112/116. It always returns 1 in register 2.
    /// </summary>
    public static unsafe void sub_00437018(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x437018u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // The first call on B receives 2 in register 5.
        ctx->SetS32(5, 2);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u));
        var tableTarget_00437090 = ctx->GetU32(2);
        ctx->SetU64(31, 0x43704Cu);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(tableTarget_00437090, ctx, ram);

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
        // The second call gets two out-slots in the frame, at the stack pointer and at the stack
        // pointer ORed with 4. The OR equals plus 4 while bit 2 of the stack pointer is clear.
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32u));
        ctx->SetU64(7, ctx->GetU64(29) | 4u);
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64u)));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(8, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 72u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68u));
        ctx->SetS32(16, ctx->GetS32(16) + 72);
        // Register 18 becomes A plus the signed halfword found at plus 72 in the block A points to
        // at plus 32. Register 16 keeps that address so the next target is read from plus 76 of
        // the block.
        ctx->SetS32(18, ctx->GetS32(18) + ctx->GetS32(8));
        var tableTarget_00437168 = ctx->GetU32(2);
        ctx->SetU64(31, 0x43707Cu);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(tableTarget_00437168, ctx, ram);

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        // The result of the second call becomes register 5 for the call on A.
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        var tableTarget_004371D8 = ctx->GetU32(3);
        ctx->SetU64(31, 0x43708Cu);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        RuntimeDispatcher.CallIndirect(tableTarget_004371D8, ctx, ram);

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 112u)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 116u));
        var tableTarget_00437228 = ctx->GetU32(3);
        ctx->SetU64(31, 0x4370A0u);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(tableTarget_00437228, ctx, ram);

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        // The constant 1 is set among the restores, so it is the value the caller sees in register
        // 2.
        ctx->SetS32(2, 1);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 80);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Calls sub_00437118 with registers 4 and 5 unchanged, only when the word at register 4 plus
    /// 1560 differs from register 5. When they are equal, it only pops its frame and returns.
    /// </summary>
    public static unsafe void sub_004370F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4370F0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1560u));
        var compareLeft_00A49A95 = ctx->GetU64(2);
        // The return address is reloaded before the test, so the equal path is ready to return.
        // The other path overwrites it for the call and reloads it afterwards.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        if (compareLeft_00A49A95 != ctx->GetU64(5))
        {
            ctx->SetU64(31, 0x43710Cu);
            sub_00437118(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }

        ctx->SetS32(29, ctx->GetS32(29) + 16);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

}

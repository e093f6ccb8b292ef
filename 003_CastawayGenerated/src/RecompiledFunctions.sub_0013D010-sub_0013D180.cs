/*
 * Two routines run on an emulated CPU context: arguments arrive in numbered registers, register 29
 * addresses a stack frame in guest memory, and results go to registers or guest memory. Both walk
 * one object layout: the word at offset 16 points to a table of pairs (a signed 16-bit pointer
 * adjustment followed by a call target), and the word at offset 0 leads to a slot at +4 created on
 * first use. sub_0013D010 gathers results through indirect calls for sub_0017F760, while
 * sub_0013D180 turns halfwords filled by indirect calls into scaled float pairs.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object pointer in register 4 and does only the frame save and restore when the word
    /// at object+8 is zero; otherwise it collects values through indirect calls, hands them to
    /// sub_0017F760 and sets bit 3 of the word at object+4.
    /// </summary>
    public static void sub_0013D010(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports this entry as handled, the routine returns at once without
        // touching the stack or any register.
        if (RuntimeDispatcher.CheckEntry(0x0013d010u, ctx, ram)) return;
        // Reserves a 112-byte frame: registers 16–21 go in 16-byte slots from offset 16 to 96 and
        // register 31 at offset 0, and the epilogue reads the same offsets back, so size and
        // offsets must change together.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, (0u + ctx->GetU32(29) + 64u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (0u + ctx->GetU32(29) + 96u), ctx->GetVec(16));
        // Adding register 0 copies the object pointer into register 18, which this routine saves
        // and restores itself and reuses after every call below.
        ctx->SetU64(18, (ulong)((ulong)ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (0u + ctx->GetU32(29) + 80u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (0u + ctx->GetU32(29) + 48u), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (0u + ctx->GetU32(29) + 32u), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (0u + ctx->GetU32(29) + 16u), ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, (0u + ctx->GetU32(29)), ctx->GetU64(31));
        // The word at object+8 decides the whole path; zero jumps straight to the register
        // restore.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (0u + ctx->GetU32(18) + 8u)));
        // Register 19 starts at zero so that, when the first call returns zero, sub_0017F760 still
        // gets zero as its fourth argument.
        ctx->SetU64(19, (ulong)((ulong)ctx->GetU64(0) + ctx->GetU64(0)));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            // Register 3 becomes the table pointer from object+16; the signed halfword at table+40
            // is the adjustment and the word at table+44 the target of the first call.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (0u + ctx->GetU32(18) + 16u)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (0u + ctx->GetU32(3) + 40u)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (0u + ctx->GetU32(3) + 44u)));
            {
                uint target = ctx->GetU32(2);
                ctx->SetU64(31, 0x0013d054ul);
                // The callee receives the object pointer plus the sign-extended adjustment, e.g.
                // object 0x100000 with adjustment -8 gives 0x0FFFF8 in register 4.
                ctx->SetS32(4, (int)((int)ctx->GetS32(18) + (int)ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            // The first result is kept in register 21; it becomes the third argument of
            // sub_0017F760, and when it is zero the block that replaces register 19 is skipped.
            ctx->SetU64(21, (ulong)((ulong)ctx->GetU64(2) + ctx->GetU64(0)));
            if (ctx->GetU64(21) != ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (0u + ctx->GetU32(18) + 16u)));
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (0u + ctx->GetU32(3) + 264u)));
                // Register 20 keeps the address of table+264, a second adjustment/target pair
                // whose target at +268 is called later with the object plus the halfword at
                // table+264.
                ctx->SetS32(20, (int)((int)ctx->GetS32(3) + 264));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (0u + ctx->GetU32(3) + 48u)));
                // Register 19 holds that pre-adjusted object pointer until the +268 call below.
                ctx->SetS32(19, (int)((int)ctx->GetS32(18) + (int)ctx->GetS32(2)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (0u + ctx->GetU32(3) + 52u)));
                {
                    uint target = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0013d080ul);
                    ctx->SetS32(4, (int)((int)ctx->GetS32(18) + (int)ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                }
                // The word at object+0 points to a second structure whose slot at +4 is filled on
                // first use and reused afterwards.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (0u + ctx->GetU32(18))));
                ctx->SetU64(17, (ulong)((ulong)ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (0u + ctx->GetU32(16) + 4u)));
                // A non-zero slot is used as it is; a zero slot triggers creation.
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (0u + ctx->GetU32(16) + 4u)));
                }
                else
                {
                    // Register 31 is set before direct calls too, so each callee hands the
                    // dispatcher a return address that points back into this routine.
                    ctx->SetU64(31, 0x0013d09cul);
                    // sub_003C03B0 gets 820 in register 4; its result goes with a zero second
                    // argument to sub_0012A6B8, whose result is stored into the slot and read back
                    // into register 6.
                    ctx->SetS32(4, 820);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x0013d0a8ul);
                    ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_0012A6B8(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, (0u + ctx->GetU32(16) + 4u), ctx->GetU32(2));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (0u + ctx->GetU32(16) + 4u)));
                }
                ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(17) + ctx->GetU64(0)));
                // The slot's structure holds at +816 a pointer to another table; its +512/+516
                // pair is called on the adjusted slot pointer with the second call's result as
                // second argument.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (0u + ctx->GetU32(6) + 816u)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (0u + ctx->GetU32(3) + 512u)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (0u + ctx->GetU32(3) + 516u)));
                {
                    uint target = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0013d0c8ul);
                    ctx->SetS32(4, (int)((int)ctx->GetS32(6) + (int)ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                }
                // The result is an index into 4-byte pointers starting at structure+8: index 3
                // gives offset 3*4+8 = 20 from register 16.
                ctx->SetS32(2, (int)((int)ctx->GetU32(2) << 2));
                ctx->SetS32(2, (int)((int)ctx->GetS32(16) + (int)ctx->GetS32(2)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (0u + ctx->GetU32(2) + 8u)));
                // The selected element's word at +12 is another object, called through its own
                // table at +32 using the +160/+164 pair.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (0u + ctx->GetU32(3) + 12u)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (0u + ctx->GetU32(6) + 32u)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (0u + ctx->GetU32(5) + 160u)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (0u + ctx->GetU32(5) + 164u)));
                {
                    uint target = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0013d0ecul);
                    ctx->SetS32(4, (int)((int)ctx->GetS32(6) + (int)ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                }
                // The pair saved in register 20 is now used: the target is the word at table+268,
                // with the adjusted object from register 19 and the result just returned as
                // arguments.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (0u + ctx->GetU32(20) + 4u)));
                ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(19) + ctx->GetU64(0)));
                {
                    uint target = ctx->GetU32(3);
                    ctx->SetU64(31, 0x0013d0fcul);
                    ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(2) + ctx->GetU64(0)));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                }
                // That result replaces the zero in register 19 and reaches sub_0017F760 as its
                // fourth argument.
                ctx->SetU64(19, (ulong)((ulong)ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (0u + ctx->GetU32(18) + 12u)));
            }
            else
            {
                // Both branches load the word at object+12 into register 5 so the code after the
                // branch finds it in the same register.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (0u + ctx->GetU32(18) + 12u)));
            }
            // The table is read again from object+16 because register 16 may hold other data after
            // the branch above.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (0u + ctx->GetU32(18) + 16u)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (0u + ctx->GetU32(5) + 32u)));
            ctx->SetS32(17, (int)(short)Ps2Memory.Read16(ctx, ram, (0u + ctx->GetU32(16) + 264u)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (0u + ctx->GetU32(3) + 160u)));
            ctx->SetS32(16, (int)((int)ctx->GetS32(16) + 264));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (0u + ctx->GetU32(3) + 164u)));
            // This repeats the earlier shape for the object at object+12: a call through its
            // +160/+164 pair, then the +264/+268 pair of the first object's table with that
            // result.
            ctx->SetS32(17, (int)((int)ctx->GetS32(18) + (int)ctx->GetS32(17)));
            {
                uint target = ctx->GetU32(2);
                ctx->SetU64(31, 0x0013d128ul);
                ctx->SetS32(4, (int)((int)ctx->GetS32(5) + (int)ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (0u + ctx->GetU32(16) + 4u)));
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(17) + ctx->GetU64(0)));
            {
                uint target = ctx->GetU32(3);
                ctx->SetU64(31, 0x0013d138ul);
                ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(2) + ctx->GetU64(0)));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            // sub_0017F760 receives the word at object+8 (non-zero here), the last result, the
            // first call's result, register 19 and zero.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (0u + ctx->GetU32(18) + 8u)));
            ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(21) + ctx->GetU64(0)));
            ctx->SetU64(7, (ulong)((ulong)ctx->GetU64(19) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x0013d150ul);
            ctx->SetU64(8, (ulong)((ulong)ctx->GetU64(0) + ctx->GetU64(0)));
            sub_0017F760(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (0u + ctx->GetU32(18) + 4u)));
            // ORing 8 sets bit 3 of the word at object+4 and leaves its other bits unchanged.
            ctx->SetU64(2, (ulong)ctx->GetU64(2) | 8ul);
            Ps2Memory.Write32(ctx, ram, (0u + ctx->GetU32(18) + 4u), ctx->GetU32(2));
        }
        // Both paths end here; registers 16–21 and 31 come back from the prologue's offsets before
        // the frame is released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (0u + ctx->GetU32(29) + 96u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (0u + ctx->GetU32(29) + 80u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (0u + ctx->GetU32(29) + 64u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (0u + ctx->GetU32(29) + 48u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (0u + ctx->GetU32(29) + 32u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (0u + ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (0u + ctx->GetU32(29))));
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + 112));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes an object in register 4 and five destination pointers in registers 5–9: registers 5
    /// and 6 get a float difference pair and start pair, register 7 a word, and registers 8 and 9 a
    /// second difference pair and start pair.
    /// </summary>
    public static void sub_0013D180(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0013d180u, ctx, ram)) return;
        // A 160-byte frame; besides registers 16–21 and 31 it keeps the raw bits of float register
        // 20 at offset 144, and frame offsets 0 and 16 are buffers whose halfwords are read after
        // the two calls given pointers to them.
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + -160));
        Ps2Memory.Write128(ctx, ram, (0u + ctx->GetU32(29) + 128u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (0u + ctx->GetU32(29) + 112u), ctx->GetVec(17));
        ctx->SetU64(16, (ulong)((ulong)ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (0u + ctx->GetU32(29) + 96u), ctx->GetVec(18));
        ctx->SetU64(17, (ulong)((ulong)ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (0u + ctx->GetU32(29) + 80u), ctx->GetVec(19));
        ctx->SetU64(18, (ulong)((ulong)ctx->GetU64(7) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (0u + ctx->GetU32(29) + 64u), ctx->GetVec(20));
        ctx->SetU64(19, (ulong)((ulong)ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (0u + ctx->GetU32(29) + 48u), ctx->GetVec(21));
        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(29) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (0u + ctx->GetU32(29) + 144u), ctx->GetFpuBits(20));
        ctx->SetU64(20, (ulong)((ulong)ctx->GetU64(8) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (0u + ctx->GetU32(29) + 32u), ctx->GetU64(31));
        ctx->SetU64(21, (ulong)((ulong)ctx->GetU64(9) + ctx->GetU64(0)));
        // 0x3C000000 (1006632960) read as a single-precision float is 0.0078125, i.e. 1/128; float
        // register 20 holds this factor for both sets of conversions below.
        ctx->SetS32(1, (int)1006632960);
        ctx->SetFpuBits(20, ctx->GetU32(1));
        // The object at object+12 is called through its table's +168/+172 pair; unlike the calls
        // in sub_0013D010, the buffer pointer goes in register 4 and the adjusted object pointer
        // in register 5.
        ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, (0u + ctx->GetU32(19) + 12u)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (0u + ctx->GetU32(10) + 32u)));
        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (0u + ctx->GetU32(3) + 168u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (0u + ctx->GetU32(3) + 172u)));
        {
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, 0x0013d1e0ul);
            ctx->SetS32(5, (int)((int)ctx->GetS32(10) + (int)ctx->GetS32(5)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        // The four halfwords at frame offsets 0, 2, 4 and 6 (call them h0..h3) are read
        // zero-extended.
        ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, (0u + ctx->GetU32(29))));
        ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, (0u + ctx->GetU32(29) + 2u)));
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (0u + ctx->GetU32(29) + 4u)));
        ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(4) & 65535ul));
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (0u + ctx->GetU32(29) + 6u)));
        ctx->SetFpuBits(2, ctx->GetU32(6));
        ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
        // Differences h2−h0 and h3−h1 are masked to 16 bits, so a smaller end value wraps: h0=20
        // and h2=10 give 65526, not −10.
        ctx->SetS32(3, (int)((int)ctx->GetS32(3) - (int)ctx->GetS32(4)));
        ctx->SetS32(2, (int)((int)ctx->GetS32(2) - (int)ctx->GetS32(5)));
        ctx->SetU64(3, (ulong)(ctx->GetU64(3) & 65535ul));
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 65535ul));
        ctx->SetU64(4, (ulong)(ctx->GetU64(5) & 65535ul));
        ctx->SetFpuBits(0, ctx->GetU32(3));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, ctx->GetU32(2));
        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
        ctx->SetFpuBits(3, ctx->GetU32(4));
        ctx->F[3] = Ps2Float.CvtSW((int)ctx->GetFpuBits(3));
        // Each integer, converted to float, is multiplied by 1/128; h0=16, h1=32, h2=656, h3=480
        // give differences 640 and 448, stored as 5.0 and 3.5, and starts 0.125 and 0.25.
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[20]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[20]);
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[20]);
        // The difference pair goes to the register 5 pointer and the start pair, h0 then h1, to
        // the register 6 pointer.
        Ps2Memory.Write32(ctx, ram, (0u + ctx->GetU32(16)), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (0u + ctx->GetU32(16) + 4u), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, (0u + ctx->GetU32(17)), ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, (0u + ctx->GetU32(17) + 4u), ctx->GetFpuBits(3));
        // The object's own +40/+44 pair is called on the adjusted object; its result is stored at
        // the register 7 pointer whatever its value.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (0u + ctx->GetU32(19) + 16u)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (0u + ctx->GetU32(3) + 40u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (0u + ctx->GetU32(3) + 44u)));
        {
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, 0x0013d26cul);
            ctx->SetS32(4, (int)((int)ctx->GetS32(19) + (int)ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        Ps2Memory.Write32(ctx, ram, (0u + ctx->GetU32(18)), ctx->GetU32(2));
        // A zero result zeroes all four words behind the register 8 and register 9 pointers and
        // skips the second lookup.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, (0u + ctx->GetU32(20) + 4u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (0u + ctx->GetU32(20)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (0u + ctx->GetU32(21) + 4u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (0u + ctx->GetU32(21)), ctx->GetU32(0));
        }
        else
        {
            // Same chain as in sub_0013D010: the +48/+52 call, the slot at [object+0]+4 created on
            // first use, the +816 table's +512/+516 call for an index, and that element's object
            // at +12.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (0u + ctx->GetU32(19) + 16u)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (0u + ctx->GetU32(3) + 48u)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (0u + ctx->GetU32(3) + 52u)));
            {
                uint target = ctx->GetU32(2);
                ctx->SetU64(31, 0x0013d29cul);
                ctx->SetS32(4, (int)((int)ctx->GetS32(19) + (int)ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (0u + ctx->GetU32(19))));
            ctx->SetU64(17, (ulong)((ulong)ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (0u + ctx->GetU32(16) + 4u)));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (0u + ctx->GetU32(16) + 4u)));
            }
            else
            {
                ctx->SetU64(31, 0x0013d2b8ul);
                ctx->SetS32(4, 820);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x0013d2c4ul);
                ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(0) + ctx->GetU64(0)));
                sub_0012A6B8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (0u + ctx->GetU32(16) + 4u), ctx->GetU32(2));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (0u + ctx->GetU32(16) + 4u)));
            }
            ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (0u + ctx->GetU32(6) + 816u)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (0u + ctx->GetU32(3) + 512u)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (0u + ctx->GetU32(3) + 516u)));
            {
                uint target = ctx->GetU32(2);
                ctx->SetU64(31, 0x0013d2e4ul);
                ctx->SetS32(4, (int)((int)ctx->GetS32(6) + (int)ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            ctx->SetS32(2, (int)((int)ctx->GetU32(2) << 2));
            // The second call gets its own buffer at frame offset 16, read back as halfwords at
            // offsets 16 to 22.
            ctx->SetS32(4, (int)((int)ctx->GetS32(29) + 16));
            ctx->SetS32(2, (int)((int)ctx->GetS32(16) + (int)ctx->GetS32(2)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (0u + ctx->GetU32(2) + 8u)));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (0u + ctx->GetU32(3) + 12u)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (0u + ctx->GetU32(7) + 32u)));
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (0u + ctx->GetU32(2) + 168u)));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (0u + ctx->GetU32(2) + 172u)));
            {
                uint target = ctx->GetU32(6);
                ctx->SetU64(31, 0x0013d30cul);
                // The element's object is called through its +168/+172 pair, again with the buffer
                // in register 4 and the adjusted object in register 5.
                ctx->SetS32(5, (int)((int)ctx->GetS32(7) + (int)ctx->GetS32(5)));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, (0u + ctx->GetU32(29) + 16u)));
            ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, (0u + ctx->GetU32(29) + 18u)));
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (0u + ctx->GetU32(29) + 20u)));
            ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(4) & 65535ul));
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (0u + ctx->GetU32(29) + 22u)));
            ctx->SetFpuBits(3, ctx->GetU32(6));
            ctx->F[3] = Ps2Float.CvtSW((int)ctx->GetFpuBits(3));
            // Same 16-bit wrap and 1/128 scaling as the first set, with the registers rotated: F1
            // and F2 hold the differences, F3 and F0 the starts.
            ctx->SetS32(3, (int)((int)ctx->GetS32(3) - (int)ctx->GetS32(4)));
            ctx->SetS32(2, (int)((int)ctx->GetS32(2) - (int)ctx->GetS32(5)));
            ctx->SetU64(3, (ulong)(ctx->GetU64(3) & 65535ul));
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 65535ul));
            ctx->SetU64(4, (ulong)(ctx->GetU64(5) & 65535ul));
            ctx->SetFpuBits(1, ctx->GetU32(3));
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            ctx->SetFpuBits(2, ctx->GetU32(2));
            ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
            ctx->SetFpuBits(0, ctx->GetU32(4));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[20]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[20]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[20]);
            // The difference pair goes to the register 8 pointer and the start pair to the
            // register 9 pointer, h0 at +0 and h1 at +4, matching the layout of the first set.
            Ps2Memory.Write32(ctx, ram, (0u + ctx->GetU32(20)), ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, (0u + ctx->GetU32(20) + 4u), ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, (0u + ctx->GetU32(21) + 4u), ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, (0u + ctx->GetU32(21)), ctx->GetFpuBits(3));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (0u + ctx->GetU32(29) + 128u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (0u + ctx->GetU32(29) + 112u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (0u + ctx->GetU32(29) + 96u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (0u + ctx->GetU32(29) + 80u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (0u + ctx->GetU32(29) + 64u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (0u + ctx->GetU32(29) + 48u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (0u + ctx->GetU32(29) + 32u)));
        // Float register 20 gets its saved bits back, so the caller never sees the 1/128 factor
        // left in it.
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (0u + ctx->GetU32(29) + 144u)));
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + 160));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

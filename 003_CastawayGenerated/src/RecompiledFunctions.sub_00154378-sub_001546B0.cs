/*
 * Three routines work on the shared CPU context and emulated memory. Values are copied between
 * registers by adding register 0, which reads as zero. sub_00154378 has sub_00248AD0 pair two
 * stack buffers with its two arguments. It then orders or adjusts bytes 0 and 1 of those buffers
 * according to how they compare, and hands the buffers and arguments to sub_00248C08. sub_00154628
 * clears fields of a structure and runs straight into sub_00154634, which reads register 2 as left
 * by its caller. sub_001546B0 visits two pointer slots, gives any empty slot a block from
 * sub_003C03B0, and resets fields of each slot's record.
 */
using Castaway.Core;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>func_00154378 — Address: 0x00154378</summary>
    public static unsafe void sub_00154378(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the whole body, stack adjustment included, is skipped, so
        // no register or memory is touched here.
        if (RuntimeDispatcher.CheckEntry(0x154378, ctx, ram)) return;
        // Register 29 is the stack pointer. A 128-byte frame holds scratch buffers at 0x00 and
        // 0x10, a third at 0x20 used only when both bytes differ, and saved registers from 0x30
        // up.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 0x60u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 0x40u), ctx->GetVec(19));
        // Registers 17 and 19 keep the caller's first and second arguments, from registers 4 and
        // 5, so they survive the helper calls below.
        ctx->SetU64(17, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetU64(19, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 0x50u), ctx->GetVec(18));
        ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 0x70u), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 0x30u), ctx->GetU64(31));
        // Before each call, register 31 is set to the address just past it; OnReturn at the end is
        // handed the value reloaded into register 31.
        ctx->SetU64(31, 0x1543a4ul);
        ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        // sub_00248AD0 is called with the buffer at offset 0 and the first caller argument, then
        // with the buffer at 0x10 and the second argument. Register 18 keeps the second buffer's
        // address.
        sub_00248AD0(ctx, ram);
        ctx->SetS32(4, unchecked(ctx->GetS32(29) + 16));
        ctx->SetU64(5, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x1543b4ul);
        ctx->SetU64(18, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        sub_00248AD0(ctx, ram);
        // Byte 0 of each buffer is read both sign-extended, for the signed comparisons, and
        // zero-extended, for values written back. For example, 0xF0 reads as -16 signed but 240
        // unsigned, so it compares below 5.
        ctx->SetS32(7, unchecked((sbyte)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29)))));
        ctx->SetS32(6, unchecked((sbyte)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 0x10u))));
        ctx->SetZ32(9, ((uint)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29)))));
        bool b_00154430 = !(ctx->GetU64(7) == ctx->GetU64(6));
        ctx->SetZ32(8, ((uint)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 0x10u))));
        int exitStage = 2;
        // Three cases follow: byte 0 equal in both buffers, byte 1 equal, or both differing.
        // exitStage tells the trailing code which byte stores remain: 0 for offsets 0, 0x11 and
        // 0x10, 1 for only 0x10, and 2 for none.
        if (!b_00154430)
        {
            ctx->SetZ32(6, ((uint)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 0x1u))));
            ctx->SetZ32(4, ((uint)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 0x11u))));
            ctx->SetS32(2, unchecked((int)(ctx->GetU32(6) << 24)));
            ctx->SetS32(3, unchecked((sbyte)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 0x11u))));
            ctx->SetS32(7, unchecked(ctx->GetS32(2) >> 24));
            // Register 4 ends as the smaller and register 5 as the larger byte-1 value, by signed
            // comparison, so after the stores, offset 1 never exceeds offset 0x11. For example,
            // bytes 9 and 4 put 4 at offset 1 and 9 at 0x11.
            ctx->SetU64(3, unchecked(ctx->GetS64(7) < ctx->GetS64(3) ? 1ul : 0ul));
            bool b_0015447c = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(2, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
            if (!b_0015447c)
            {
                ctx->SetU64(4, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
            }
            ctx->SetU64(5, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(3, unchecked((int)(ctx->GetU32(4) << 24)));
            ctx->SetS32(2, unchecked((int)(ctx->GetU32(5) << 24)));
            ctx->SetS32(2, unchecked(ctx->GetS32(2) >> 24));
            ctx->SetU64(2, unchecked(ctx->GetS64(2) < ctx->GetS64(7) ? 1ul : 0ul));
            bool b_001544ac = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, unchecked(ctx->GetS32(3) >> 24));
            if (!b_001544ac)
            {
                ctx->SetU64(5, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
            }
            // The sign-extended minimum in register 3 is stored by its low byte, which equals the
            // byte it came from.
            Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 0x11u), (byte)(ctx->GetU32(5)));
            ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
            Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 0x1u), (byte)(ctx->GetU32(3)));
            ctx->SetU64(31, 0x154420ul);
            ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            // sub_00248C50 gets the buffer at 0 and the first caller argument. A nonzero result in
            // register 2 makes the byte-1 values rise; zero leaves the ordered values as stored.
            sub_00248C50(ctx, ram);
            bool b_001544f0 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetZ32(2, ((uint)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 0x1u))));
            if (!b_001544f0)
            {
                ctx->SetZ32(3, ((uint)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 0x11u))));
                // Both byte-1 values rise by one. The byte store keeps only the low eight bits, so
                // 255 wraps to 0.
                ctx->SetS32(2, unchecked(ctx->GetS32(2) + 1));
                ctx->SetS32(3, unchecked(ctx->GetS32(3) + 1));
                Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 0x1u), (byte)(ctx->GetU32(2)));
                Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 0x11u), (byte)(ctx->GetU32(3)));
            }
        }
        else
        {
            // Byte 0 differs here. Registers 7 and 6 still hold those bytes signed, and registers
            // 9 and 8 hold them unsigned, for the branches below.
            ctx->SetZ32(2, ((uint)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 0x1u))));
            ctx->SetS32(5, unchecked((sbyte)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 0x11u))));
            ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) << 24)));
            ctx->SetS32(4, unchecked(ctx->GetS32(2) >> 24));
            bool b_00154524 = !(ctx->GetU64(4) == ctx->GetU64(5));
            // The byte-1 difference (0x11 minus 1) is computed ahead of the test. Only the branch
            // where both bytes differ uses it.
            ctx->SetS32(2, unchecked(ctx->GetS32(5) - ctx->GetS32(4)));
            if (!b_00154524)
            {
                // With byte 1 equal, byte 0 is ordered as byte 1 was above. Register 3 gets the
                // smaller and register 5 the larger unsigned byte, chosen by signed comparison.
                ctx->SetU64(2, unchecked(ctx->GetS64(7) < ctx->GetS64(6) ? 1ul : 0ul));
                bool b_00154554 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(3, unchecked(ctx->GetU64(8) + ctx->GetU64(0)));
                if (!b_00154554)
                {
                    ctx->SetU64(3, unchecked(ctx->GetU64(9) + ctx->GetU64(0)));
                }
                ctx->SetS32(2, unchecked((int)(ctx->GetU32(3) << 24)));
                ctx->SetU64(5, unchecked(ctx->GetU64(8) + ctx->GetU64(0)));
                ctx->SetU64(3, unchecked(ctx->GetS64(6) < ctx->GetS64(7) ? 1ul : 0ul));
                bool b_00154574 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(2, unchecked(ctx->GetS32(2) >> 24));
                if (!b_00154574)
                {
                    ctx->SetU64(5, unchecked(ctx->GetU64(9) + ctx->GetU64(0)));
                }
                Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 0x10u), (byte)(ctx->GetU32(5)));
                ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29)), (byte)(ctx->GetU32(2)));
                ctx->SetU64(31, 0x154494ul);
                ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                sub_00248C50(ctx, ram);
                bool b_00154614 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetZ32(2, ((uint)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29)))));
                if (!b_00154614)
                {
                    ctx->SetZ32(3, ((uint)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 0x10u))));
                    ctx->SetS32(2, unchecked(ctx->GetS32(2) + 1));
                    ctx->SetS32(3, unchecked(ctx->GetS32(3) + 1));
                    Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29)), (byte)(ctx->GetU32(2)));
                    // Only offset 0 is stored here. exitStage 1 makes the trailing code store
                    // register 3, the incremented byte at 0x10.
                    exitStage = 1;
                }
            }
            else
            {
                // Both bytes differ, so neither difference is zero and the division is defined.
                // The byte-1 difference is divided by the byte-0 difference (0x10 minus 0) as
                // floats, and the quotient is compared against zero. For example, bytes (2,5) and
                // (6,3) give -2/4 = -0.5, so the condition is false.
                ctx->SetS32(3, unchecked(ctx->GetS32(6) - ctx->GetS32(7)));
                ctx->SetFpuBits(0, ctx->GetU32(2));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, ctx->GetU32(3));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                // FPU register 2 is loaded from register 0, giving the zero the comparison uses.
                ctx->SetFpuBits(2, ctx->GetU32(0));
                ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]);
                bool b_0015457c = !ctx->Cop1Condition;
                ctx->SetU64(2, unchecked(ctx->GetS64(6) < ctx->GetS64(7) ? 1ul : 0ul));
                // A positive quotient means both bytes change in the same direction between the
                // buffers. Register 2 already tells whether byte 0 at 0x10 is below byte 0 at 0.
                if (!b_0015457c)
                {
                    bool b_001545ac = ctx->GetU64(2) == ctx->GetU64(0);
                    // Register 16 points at the third buffer whether or not the calls below run;
                    // its caller value was saved at entry.
                    ctx->SetS32(16, unchecked(ctx->GetS32(29) + 32));
                    if (!b_001545ac)
                    {
                        // Arguments go (0x20, 0), (0, 0x10), (0x10, 0x20), then (0x20, 2) to
                        // sub_00248BE0. If each call moves its second argument's contents into its
                        // first, this rotation through the third buffer exchanges the buffers at 0
                        // and 0x10.
                        ctx->SetU64(5, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                        ctx->SetU64(31, 0x154500ul);
                        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_00248AD0(ctx, ram);
                        ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                        ctx->SetU64(31, 0x15450cul);
                        ctx->SetU64(5, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                        sub_00248C08(ctx, ram);
                        ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                        ctx->SetU64(31, 0x154518ul);
                        ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_00248C08(ctx, ram);
                        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetU64(31, 0x154524ul);
                        ctx->SetS32(5, unchecked(2));
                        sub_00248BE0(ctx, ram);
                    }
                    // The same sub_00248C50 check as in the other cases, made after any exchange.
                    ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x154530ul);
                    ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                    sub_00248C50(ctx, ram);
                    bool b_00154618_90 = ctx->GetU64(2) == ctx->GetU64(0);
                    // On a nonzero result all four bytes rise by one. Offset 1 is stored here, and
                    // exitStage 0 has the trailing code store offsets 0, 0x11 and 0x10 from
                    // registers 4, 5 and 3.
                    ctx->SetZ32(2, ((uint)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 0x1u))));
                    if (!b_00154618_90)
                    {
                        ctx->SetZ32(4, ((uint)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29)))));
                        ctx->SetZ32(5, ((uint)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 0x11u))));
                        ctx->SetS32(2, unchecked(ctx->GetS32(2) + 1));
                        ctx->SetZ32(3, ((uint)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 0x10u))));
                        ctx->SetS32(4, unchecked(ctx->GetS32(4) + 1));
                        ctx->SetS32(5, unchecked(ctx->GetS32(5) + 1));
                        Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 0x1u), (byte)(ctx->GetU32(2)));
                        ctx->SetS32(3, unchecked(ctx->GetS32(3) + 1));
                        exitStage = 0;
                    }
                }
                else
                {
                    // The quotient is negative here; it cannot be zero, since both differences are
                    // nonzero. The exchange is then chosen by byte 1, running when the signed byte
                    // at 0x11, in register 5, is below the one at offset 1, in register 4.
                    ctx->SetU64(2, unchecked(ctx->GetS64(5) < ctx->GetS64(4) ? 1ul : 0ul));
                    bool b_00154668 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(16, unchecked(ctx->GetS32(29) + 32));
                    if (!b_00154668)
                    {
                        ctx->SetU64(5, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                        ctx->SetU64(31, 0x154574ul);
                        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_00248AD0(ctx, ram);
                        ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                        ctx->SetU64(31, 0x154580ul);
                        ctx->SetU64(5, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                        sub_00248C08(ctx, ram);
                        ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                        ctx->SetU64(31, 0x15458cul);
                        ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_00248C08(ctx, ram);
                        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetU64(31, 0x154598ul);
                        ctx->SetS32(5, unchecked(2));
                        sub_00248BE0(ctx, ram);
                    }
                    ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x1545a4ul);
                    ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                    sub_00248C50(ctx, ram);
                    bool b_0015468c = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetZ32(2, ((uint)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 0x1u))));
                    if (!b_0015468c)
                    {
                        ctx->SetZ32(4, ((uint)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29)))));
                        ctx->SetZ32(5, ((uint)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 0x11u))));
                        ctx->SetS32(2, unchecked(ctx->GetS32(2) + 1));
                        ctx->SetZ32(3, ((uint)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(29) + 0x10u))));
                        // Here the byte-1 values rise by one while both byte-0 values fall by one;
                        // the byte store wraps 0 to 255.
                        ctx->SetS32(4, unchecked(ctx->GetS32(4) + -1));
                        ctx->SetS32(5, unchecked(ctx->GetS32(5) + 1));
                        Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 0x1u), (byte)(ctx->GetU32(2)));
                        ctx->SetS32(3, unchecked(ctx->GetS32(3) + -1));
                        exitStage = 0;
                    }
                }
            }
        }
        // Trailing stores shared by the branches: stage 0 writes offsets 0 and 0x11, then also the
        // stage-1 store of offset 0x10.
        if (exitStage <= 0)
        {
            Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29)), (byte)(ctx->GetU32(4)));
            Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 0x11u), (byte)(ctx->GetU32(5)));
        }
        if (exitStage <= 1)
        {
            Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29) + 0x10u), (byte)(ctx->GetU32(3)));
        }
        // Every path through the body reaches here. sub_00248C08 gets the first caller argument
        // with the buffer at 0, then the second argument with the buffer at 0x10. After that,
        // sub_00248BE0 is called with 2 on each buffer.
        ctx->SetU64(5, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x1545e4ul);
        ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        sub_00248C08(ctx, ram);
        ctx->SetU64(4, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x1545f0ul);
        ctx->SetU64(5, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
        sub_00248C08(ctx, ram);
        ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x1545fcul);
        ctx->SetS32(5, unchecked(2));
        sub_00248BE0(ctx, ram);
        ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x154608ul);
        ctx->SetS32(5, unchecked(2));
        sub_00248BE0(ctx, ram);
        // Saved registers are reloaded from the offsets they were stored at, and the frame is
        // closed before OnReturn receives the restored register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 0x70u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 0x60u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 0x50u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 0x40u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 0x30u)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 128));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>func_00154628 — Address: 0x00154628</summary>
    public static unsafe void sub_00154628(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x154628, ctx, ram)) return;
        // Register 2 becomes the argument plus 8. sub_00154634 below uses register 2 as its base,
        // so this value decides where its first stores land.
        ctx->SetS32(2, unchecked(ctx->GetS32(4) + 8));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 0x8u), ctx->GetU32(0));
        // With register 2 at argument+8, this byte goes to argument+0x18. The word above went to
        // argument+8, and both are zero.
        Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(2) + 0x10u), (byte)(ctx->GetU32(0)));
        // There is no return step here: sub_00154634 ends by handing the unchanged register 31 to
        // OnReturn.
        sub_00154634(ctx, ram);
        return;
    }

    /// <summary>func_00154634 — Address: 0x00154634</summary>
    public static unsafe void sub_00154634(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x154634, ctx, ram)) return;
        // The 16-byte frame is opened and released without any stack access in between.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -16));
        // Register 2 comes from the caller. Entered from sub_00154628, these zero stores land at
        // argument+12 and argument+16; register 4 must hold the structure base.
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 0x4u), ctx->GetU32(0));
        ctx->SetS32(3, unchecked(3));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 0x8u), ctx->GetU32(0));
        // Register 5 is base+28, and the stores after the loops are addressed from it.
        ctx->SetS32(5, unchecked(ctx->GetS32(4) + 28));
        ctx->SetS32(6, unchecked(-1));
        ctx->SetS32(3, unchecked(ctx->GetS32(3) + -1));
        bool b_00154680;
        do
        {
            b_00154680 = !(ctx->GetU64(3) == ctx->GetU64(6));
            ctx->SetS32(3, unchecked(ctx->GetS32(3) + -1));
        } while (b_00154680);
        // The clearing loop starts at base+140 and makes four passes as register 3 goes 3, 2, 1,
        // 0, stopping once it reaches -1. Each pass zeroes words at +0x0C and +0x1C, then steps 32
        // bytes. Traced, this covers base+0x98, +0xA8, +0xB8, and so on up to +0x108: eight words
        // 16 bytes apart.
        ctx->SetS32(2, unchecked(ctx->GetS32(5) + 112));
        ctx->SetS32(3, unchecked(3));
        ctx->SetS32(6, unchecked(-1));
        bool b_001546f0;
        do
        {
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 0xcu), ctx->GetU32(0));
            ctx->SetS32(3, unchecked(ctx->GetS32(3) + -1));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 0x1cu), ctx->GetU32(0));
            b_001546f0 = !(ctx->GetU64(3) == ctx->GetU64(6));
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + 32));
        } while (b_001546f0);
        // Since register 5 is base+28, these two stores clear base+0x110 and base+0x10C.
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(5) + 0xf4u), ctx->GetU32(0));
        // The base is left in register 2.
        ctx->SetU64(2, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(5) + 0xf0u), ctx->GetU32(0));
        // Last, the first two words of the structure are zeroed.
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 0x4u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4)), ctx->GetU32(0));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>func_001546b0 — Address: 0x001546B0</summary>
    public static unsafe void sub_001546B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1546b0, ctx, ram)) return;
        // A 96-byte frame saves FPU register 20 at 0x50, registers 16 to 19 at 0x40 down to 0x10,
        // and register 31 at 0.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -96));
        // Register 19 is formed from this constant minus 27632 and written at +0x28 of the record
        // on every pass.
        ctx->SetS32(2, unchecked(1441792));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 0x50u), ctx->GetFpuBits(20));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 0x40u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 0x30u), ctx->GetVec(17));
        // Register 16 walks the pointer slots starting at the first argument, and register 17
        // counts passes. Register 18 holds 8192, stored as the +4 word of each new record.
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 0x20u), ctx->GetVec(18));
        ctx->SetS32(17, unchecked(1));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 0x10u), ctx->GetVec(19));
        ctx->SetS32(18, unchecked(8192));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetS32(19, unchecked(ctx->GetS32(2) + -27632));
        // This bit pattern goes into FPU register 20 and is stored unchanged as the +0x24 word of
        // each new record.
        ctx->SetS32(1, unchecked(1065353216));
        ctx->SetFpuBits(20, ctx->GetU32(1));
        bool b_continue;
        // Register 17 is decremented from 1 before the test, so the loop runs exactly twice: 0 >=
        // 0 continues and -1 >= 0 stops. It covers the slots at argument+0 and argument+4.
        do
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16)))));
            ctx->SetS32(4, unchecked(60));
            bool b_00154740 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(17, unchecked(ctx->GetS32(17) + -1));
            // A slot holding zero gets a new block; a nonzero slot keeps its record and only has
            // the fields below reset.
            if (!b_00154740)
            {
                ctx->SetU64(31, 0x154700ul);
                // sub_003C03B0 is called with 60 in register 4. At the address it returns in
                // register 2, fifteen words from +0x00 to +0x38 are written, which is 60 bytes.
                sub_003C03B0(ctx, ram);
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2)), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 0x4u), ctx->GetU32(18));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 0x8u), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 0xcu), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 0x10u), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 0x14u), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 0x18u), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 0x1cu), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 0x20u), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 0x24u), ctx->GetFpuBits(20));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 0x28u), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 0x2cu), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 0x30u), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 0x34u), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 0x38u), ctx->GetU32(0));
                // The new address is stored into the slot and read back, so the code below handles
                // new and existing records the same way.
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16)), ctx->GetU32(2));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16)))));
            }
            // Each field store rereads the slot first, so every write goes through the slot's
            // current pointer. Fields +0x18, +0x1C, +0x20, +0x2C, +0x30 and +0x14 are zeroed.
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 0x18u), ctx->GetU32(0));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16)))));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 0x1cu), ctx->GetU32(0));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16)))));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 0x20u), ctx->GetU32(0));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16)))));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 0x2cu), ctx->GetU32(0));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16)))));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 0x30u), ctx->GetU32(0));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16)))));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 0x14u), ctx->GetU32(0));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16)))));
            // The slot pointer advances before the last store. Register 2 was loaded from the
            // current slot just before, so the +0x28 write still targets this pass's record.
            ctx->SetS32(16, unchecked(ctx->GetS32(16) + 4));
            b_continue = ctx->GetS64(17) >= 0L;
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 0x28u), ctx->GetU32(19));
        } while (b_continue);
        // The saved registers, FPU register 20 included, are reloaded before the frame is released
        // and control returns through OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 0x40u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 0x30u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 0x20u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 0x10u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29))));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 0x50u)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 96));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}

/*
 * These routines run against a CPU register context and a flat RAM array. Register 29 is the stack
 * pointer, register 31 the return address and register 0 the constant zero, with arguments in
 * registers 4 to 8. sub_0040B730 fills two float triples at 0x581DD0 and 0x581DE0, and
 * sub_0040B838 reads them to scale and shift four floats in place. sub_0040B690 fills a 16-byte
 * stack scratch through an indirect call, may adjust it with sub_0040B838, and hands it to
 * sub_0040B918. Each method begins with RuntimeDispatcher.CheckEntry, and all but sub_0040B910 end
 * by passing register 31 to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0040B620(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, nothing below runs and no frame is allocated.
        if (RuntimeDispatcher.CheckEntry(0x0040B620, ctx, ram)) return;

        // The 32-byte frame holds the saved return address at sp+0 and the 128-bit register 16 at
        // sp+16; both are restored before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(2, 0x00500000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        ctx->SetS32(6, 0x004A0000);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 16 keeps the object pointer from register 4 because registers 4 and 5 are
        // overwritten as call arguments below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x00500000 + 4176 = 0x00501050, which is stored into the object's word at +156.
        ctx->SetS32(2, ctx->GetS32(2) + 4176);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4294966840u));
        // The comparison is taken before the store so the +156 write happens on both paths; the
        // global slot is zeroed only if it held this object.
        bool L40B6E8_cond0 = ctx->GetU64(3) != ctx->GetU64(16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 156, ctx->GetU32(2));
        if (!L40B6E8_cond0) { Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4294966840u, ctx->GetU32(0)); }
        ctx->SetS32(3, 0x004A0000);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294966844u));
        if (ctx->GetU64(2) == ctx->GetU64(16)) { Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294966844u, ctx->GetU32(0)); }
        // Bit 0 of the second argument picks the path: clear means just restore and return, set
        // means two calls.
        ctx->SetU64(2, ctx->GetU64(5) & 1);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        }
        else
        {
            { ctx->SetU64(31, 0x0040B670); sub_003BD250(ctx, ram); }
            // The first call's result in register 2 becomes the first argument, and the saved
            // object the second.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0040B67C);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0040B690(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0040B690, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // Register 7 keeps the second argument because register 5 is reused as a call argument.
        ctx->SetU64(7, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144));
        // The early return happens only when both +144 and +148 already match the arguments; a
        // change in either rewrites both fields and runs the rest.
        if (ctx->GetU64(2) != ctx->GetU64(7))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144, ctx->GetU32(7));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148));
            if (ctx->GetU64(2) == ctx->GetU64(6))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
                ctx->SetS32(29, ctx->GetS32(29) + 48);
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144, ctx->GetU32(7));
        }
        // Whether register 7 is zero is decided before the +148 store, so that store runs on both
        // branches.
        bool L40B6F4_cond0 = ctx->GetU64(7) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 148, ctx->GetU32(6));
        if (!L40B6F4_cond0)
        {
            // The object's word at +32 points to a table: a signed halfword at +24 adjusts the
            // object pointer and the word at +28 is the function called.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32));
            // The call's second argument is the 16-byte scratch at sp+0, below the saved return
            // address at sp+16.
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            // The (short) cast sign-extends, so 0xFFF8 becomes -8 and the call receives the object
            // address minus 8.
            int precomputed_0 = (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 24);
            ctx->SetS32(4, precomputed_0);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28));
            ctx->SetU64(31, 0x0040B6E0);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        }
        else
        {
            // With no object, the pointer stored at 0x004A0728 is used instead, through table
            // entries at +120 and +124.
            ctx->SetS32(2, 0x004A0000);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1832));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            int precomputed_1 = (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 120);
            ctx->SetS32(4, precomputed_1);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 124));
            ctx->SetU64(31, 0x0040B708);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
            ctx->SetU64(31, 0x0040B710);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // The scratch filled by the indirect call is adjusted in place by sub_0040B838 on this
            // path only.
            sub_0040B838(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        }
        ctx->SetU64(31, 0x0040B71C);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // Both paths end here with the saved object in register 4 and the scratch pointer in
        // register 5.
        sub_0040B918(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0040B730(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0040B730, ctx, ram)) return;

        // The test is taken before the stack adjust. A zero first argument selects the reset
        // values: 1.0 triples at 0x581DD0 and zeros at 0x581DE0.
        bool L40B730_cond0 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        if (!L40B730_cond0)
        {
            // The integer arguments are converted to floats. For example, 3 and 5 in registers 5
            // and 6 store 3.0, 5.0 and 1.0 at 0x581DD0.
            ctx->SetFpuBits(1, ctx->GetU32(5));
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            // 0x3F800000 is the IEEE 754 bit pattern of 1.0f.
            ctx->SetS32(1, 0x3F800000);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetFpuBits(2, ctx->GetU32(6));
            ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
            ctx->SetS32(3, 0x00580000);
            // The 1.0 is written to the stack before float register 0 is reused for the fifth
            // argument.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(0));
            ctx->SetFpuBits(3, ctx->GetU32(7));
            ctx->F[3] = Ps2Float.CvtSW((int)ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, ctx->GetU32(8));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(2));
            ctx->SetS32(2, 0x00580000);
            ctx->SetS32(7, ctx->GetS32(3) + 7632);
            // The left and right load pair reads 8 bytes from sp with no alignment requirement.
            // The word at sp+8 follows separately, moving 12 bytes in all.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(7) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(7));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(0));
            // The second triple ends in 0, giving (third argument, fourth argument, 0) at
            // 0x581DE0.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
            ctx->SetS32(6, ctx->GetS32(2) + 7648);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(6) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8, ctx->GetU32(4));
        }
        else
        {
            ctx->SetS32(1, 0x3F800000);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetS32(2, 0x00580000);
            ctx->SetS32(3, 0x00580000);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(0));
            ctx->SetS32(6, ctx->GetS32(2) + 7632);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(6) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
            ctx->SetS32(5, ctx->GetS32(3) + 7648);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(5) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8, ctx->GetU32(2));
        }
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Only the first two floats of each triple are read, at 0x581DD0/4 and 0x581DE0/4.
    /// </summary>
    public static unsafe void sub_0040B838(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0040B838, ctx, ram)) return;

        ctx->SetS32(2, 0x00580000);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 7632));
        ctx->SetS32(3, 0x00580000);
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetS32(2, ctx->GetS32(2) + 7632);
        ctx->SetS32(1, 0x3F800000);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->SetS32(5, ctx->GetS32(3) + 7648);
        // F5 = [a0+8] - [a0], F4 = [a0+12] - [a0+4].
        ctx->F[5] = Ps2Float.Sub(ctx->F[3], ctx->F[7]);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        ctx->F[4] = Ps2Float.Sub(ctx->F[1], ctx->F[6]);
        // Per axis, with x0=10, x1=30, scale 2 and shift 0.5: width 20, x1 = 30 + 20*(2-1) -
        // 20*0.5 = 40, x0 = 10 - 10 = 0. Scale 1 and shift 0, as reset by sub_0040B730, leave the
        // values unchanged.
        ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
        // These stores at +8 and +12 are rewritten at the end with the shifted values.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetFpuBits(3));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 7648));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
        ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[2]);
        ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[5]);
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
        ctx->F[7] = Ps2Float.Sub(ctx->F[7], ctx->F[5]);
        ctx->F[6] = Ps2Float.Sub(ctx->F[6], ctx->F[4]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetFpuBits(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetFpuBits(6));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0040B8D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0040B8D0, ctx, ram)) return;

        // Four words from the second argument go to object+96..+108 as raw bits, through float
        // registers with no conversion.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 96, ctx->GetFpuBits(1));
        ctx->SetS32(3, ctx->GetS32(2) + 96);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12));
        ctx->SetU64(31, 0x0040B904);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12, ctx->GetFpuBits(0));
        // Registers 4 and 5 still hold the object and the source pointer when sub_003FE680 is
        // called.
        sub_003FE680(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0040B910(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0040B910, ctx, ram)) return;

        // The stack pointer rises by 32 and control passes straight to sub_0040B918 without
        // setting register 31. That function therefore sees the return address this method's
        // caller supplied.
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        sub_0040B918(ctx, ram);
    }

}

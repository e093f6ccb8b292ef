/*
 * Implements routines that work on guest PS2 memory through a shared CpuContext and ram pointer,
 * following MIPS register conventions: register 29 is the stack pointer, register 31 holds the
 * return address, register 0 reads as zero, registers from 4 upward and FPU register 12 carry
 * arguments, and register 2 or FPU register 0 carries the result. Each routine first asks
 * RuntimeDispatcher.CheckEntry whether to run. It then saves the callee-saved registers it uses
 * into a stack frame, does its work, restores them and hands control back through
 * RuntimeDispatcher.OnReturn. Most routines fill, reset or lazily populate fixed-layout records at
 * the address passed in register 4. Two routines evaluate an offset and scaled float through
 * sub_0035D6E8.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Fills four consecutive floats at the record in register 4 and returns that record's address
    /// in register 2. With n the word at offset 12 of the object in register 5, the stored values
    /// are C1, C2, (n+1)*C0 + C1 and (n+1)*C0*r + C2. C0, C1 and C2 are the constants assembled in
    /// register 1, and r is whatever the indirect call leaves in FPU register 0.
    /// </summary>
    public static unsafe void sub_0034DDB8(CpuContext* ctx, byte* ram)
    {
        // When the entry check returns true, nothing below runs, including the frame setup and the
        // matching OnReturn.
        if (RuntimeDispatcher.CheckEntry(0x0034DDB8u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
        (*ctx).SetS32(2, 4849664);
        // Register 16, the return address and FPU register 20 are spilled at offsets 32, 16 and 48
        // of the 64-byte frame. They are reloaded from those same slots before returning, so the
        // offsets must stay paired with the restores.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetFpuBits(20));
        (*ctx).SetS32(1, 1036779520);
        (*ctx).SetU64(1, (*ctx).GetU64(1) | 52429ul);
        (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 12u));
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 1832u));
        (*ctx).SetS32(3, (*ctx).GetS32(3) + 1);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
        (*ctx).SetFpuBits(20, (*ctx).GetU32(3));
        // The incremented count becomes a float, so a stored count of 3 gives 4.0 before it is
        // scaled by the constant in FPU register 0.
        ctx->F[20] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(20));
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 336u));
        ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 340u));
        // The callee is found through a chain. The word at 4849664 + 1832 = 4851496 gives an
        // object in register 5, that object's first word gives a table in register 2, and offset
        // 340 of that table holds the target. Register 4 becomes the object address plus the
        // signed halfword at offset 336.
        uint target = (*ctx).GetU32(3);
        (*ctx).SetU64(31, 3464716ul);
        (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
        // The scaled count is kept in FPU register 20 across this call, which is why that register
        // was spilled on entry.
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        // FPU register 0 is read after the call, so it holds whatever the callee left there, not
        // the constant loaded before the call.
        ctx->F[0] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
        (*ctx).SetS32(1, 1023410176);
        (*ctx).SetFpuBits(1, (*ctx).GetU32(1));
        (*ctx).SetS32(1, 1026949120);
        (*ctx).SetU64(1, (*ctx).GetU64(1) | 56174ul);
        (*ctx).SetFpuBits(2, (*ctx).GetU32(1));
        (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[1]);
        // The record receives C1 at offset 0, C2 at 4, the offset scaled count at 8 and the offset
        // product at 12. Register 2 already holds the record address for the caller.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetFpuBits(1));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 4u, (*ctx).GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetFpuBits(20));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12u, (*ctx).GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 8u, (*ctx).GetFpuBits(20));
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 48u));
        // These frame writes come after the restores. FPU registers 0 and 2 are not restored, so
        // they still hold the computed values.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 4u, (*ctx).GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 12u, (*ctx).GetFpuBits(0));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Computes sub_0035D6E8((x + K1) * K0) * K2 + K1 for the float x in FPU register 12 and
    /// returns it in FPU register 0. K0, K1 and K2 are the constants assembled in register 1. K1 is
    /// kept in FPU register 20 so it survives the call.
    /// </summary>
    public static unsafe void sub_0034DE68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0034DE68u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
        (*ctx).SetS32(1, 1134559232);
        (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
        // FPU register 20 is spilled before it is overwritten with K1, and it is reloaded from
        // offset 16 just before returning.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetFpuBits(20));
        (*ctx).SetS32(1, 978059264);
        (*ctx).SetU64(1, (*ctx).GetU64(1) | 52429ul);
        (*ctx).SetFpuBits(20, (*ctx).GetU32(1));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        ctx->F[12] = Ps2Float.Add(ctx->F[12], ctx->F[20]);
        (*ctx).SetU64(31, 3464852ul);
        // The offset is applied before the scale, so the call receives (x + K1) * K0 rather than x
        // * K0 + K1.
        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
        // The argument travels in FPU register 12, and the result comes back in FPU register 0,
        // which replaces K0 and is consumed below.
        sub_0035D6E8(ctx, ram);
        (*ctx).SetS32(1, 994836480);
        (*ctx).SetU64(1, (*ctx).GetU64(1) | 52429ul);
        (*ctx).SetFpuBits(1, (*ctx).GetU32(1));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        // FPU register 12 is reused as a temporary here, so callers cannot expect it to keep the
        // input value.
        ctx->F[12] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        ctx->F[0] = Ps2Float.Add(ctx->F[12], ctx->F[20]);
        (*ctx).SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Has the same shape as sub_0034DE68 but uses its own constants. The result is sub_0035D6E8((x
    /// + K1) * K0) * K2 + K1 in FPU register 0, with K1 held in FPU register 20 across the call.
    /// </summary>
    public static unsafe void sub_0034DEB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0034DEB8u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
        (*ctx).SetS32(1, 1138753536);
        (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetFpuBits(20));
        (*ctx).SetS32(1, 982646784);
        (*ctx).SetU64(1, (*ctx).GetU64(1) | 18725ul);
        (*ctx).SetFpuBits(20, (*ctx).GetU32(1));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        ctx->F[12] = Ps2Float.Add(ctx->F[12], ctx->F[20]);
        (*ctx).SetU64(31, 3464932ul);
        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
        sub_0035D6E8(ctx, ram);
        (*ctx).SetS32(1, 991035392);
        (*ctx).SetU64(1, (*ctx).GetU64(1) | 18725ul);
        (*ctx).SetFpuBits(1, (*ctx).GetU32(1));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        // The callee's result in FPU register 0 is scaled by K2, and K1, still in FPU register 20,
        // is added back.
        ctx->F[12] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        ctx->F[0] = Ps2Float.Add(ctx->F[12], ctx->F[20]);
        (*ctx).SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Resets the record at register 4. The word at offset 8 becomes 1, while the words at 0, 4,
    /// 12, 272, 276, 280 and 288 and the halfword at 16 become 0. Register 2 returns 1.
    /// sub_0034DF40 repeats this same sequence inline when its register 5 is 0.
    /// </summary>
    public static unsafe void sub_0034DF10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0034DF10u, ctx, ram)) return;
        (*ctx).SetS32(2, 1);
        // Each store from register 0 clears the field, because that register reads as zero.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 288u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 8u, (*ctx).GetU32(2));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4), (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 4u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 12u, (*ctx).GetU32(0));
        // Only two bytes are cleared at offset 16, unlike the word-sized fields around it.
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(4) + 16u, (ushort)(*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 272u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 276u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 280u, (*ctx).GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Updates the record at register 4 according to register 5. A value of 1 first clears the
    /// record if its word at offset 4 equals register 6. A value of 0 resets the record as
    /// sub_0034DF10 does. Any nonzero value may then refill the record from registers 6, 8, 9 and
    /// 10 and from caller stack words at offsets 80, 88 and 96, which lie just above this 80-byte
    /// frame.
    /// </summary>
    public static unsafe void sub_0034DF40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0034DF40u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -80);
        (*ctx).SetS32(2, 1);
        // Registers 16 to 19 and the return address are saved because they hold values across the
        // calls below. Every path reloads them at the end.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(18));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(19));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(17));
        (*ctx).SetU64(19, (*ctx).GetU64(8) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 80u));
        // The stack words at 80 and 88 are fetched before any branch, so every path can use them.
        // Register 18 keeps the word at 88 across later calls.
        bool bne44b620 = (*ctx).GetU64(5) != (*ctx).GetU64(2);
        (*ctx).SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 88u));
        // In the clear path, register 5 (which is 1) is stored at offset 8. Control then falls
        // through to the checks below, where this case is treated like any other nonzero value.
        if (!bne44b620)
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 4u));
            bool bne44b634 = (*ctx).GetU64(2) != (*ctx).GetU64(6);
            if (!bne44b634)
            {
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 4u, (*ctx).GetU32(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(5));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12u, (*ctx).GetU32(0));
                Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(16) + 16u, (ushort)(*ctx).GetU32(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 272u, (*ctx).GetU32(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 276u, (*ctx).GetU32(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 280u, (*ctx).GetU32(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 288u, (*ctx).GetU32(0));
            }
        }

        bool bne44bb80 = (*ctx).GetU64(5) != (*ctx).GetU64(0);
        (*ctx).SetS32(17, 1);
        // A value of 0 performs the full reset and leaves 1 in register 2.
        if (!bne44bb80)
        {
            (*ctx).SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 288u, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(2));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 4u, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12u, (*ctx).GetU32(0));
            Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(16) + 16u, (ushort)(*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 272u, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 276u, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 280u, (*ctx).GetU32(0));
        }
        else
        {
            bool beq44bba4 = (*ctx).GetU64(3) == (*ctx).GetU64(17);
            // Nothing is refilled if the stack word at 80 equals 1, or if the record's first word
            // already equals 1.
            if (!beq44bba4)
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                bool beq44bbb0 = (*ctx).GetU64(2) == (*ctx).GetU64(17);
                if (!beq44bbb0)
                {
                    // Setting word 0 to 1 makes a later call skip the refill, unless a reset or a
                    // matching clear happens first.
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(17));
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 4u, (*ctx).GetU32(6));
                    (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(6) + 192u));
                    // Registers 9 and 10 fill offsets 8 and 12. The halfword at offset 192 of the
                    // object in register 6 is copied to offset 1156.
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(9));
                    Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(16) + 1156u, (ushort)(*ctx).GetU32(2));
                    bool beq44bbd8 = (*ctx).GetU64(18) == (*ctx).GetU64(0);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12u, (*ctx).GetU32(10));
                    bool flagStored = false;
                    // The word at 272 becomes 1 only when the stack word at 88 is nonzero and
                    // sub_003DFC40 returns nonzero for it. In that case sub_003DFCA0 also receives
                    // the record address plus 16 and that same word. Every other path stores 0,
                    // which flagStored tracks.
                    if (!beq44bbd8)
                    {
                        (*ctx).SetU64(31, 3465228ul);
                        (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                        sub_003DFC40(ctx, ram);
                        bool beq44bbfc = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                        (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
                        if (!beq44bbfc)
                        {
                            (*ctx).SetU64(31, 3465244ul);
                            (*ctx).SetS32(4, (*ctx).GetS32(16) + 16);
                            sub_003DFCA0(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 272u, (*ctx).GetU32(17));
                            flagStored = true;
                        }
                    }

                    if (!flagStored)
                    {
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 272u, (*ctx).GetU32(0));
                    }

                    // This 64-bit test uses register 19, copied from register 8 on entry. A
                    // positive value such as 5 is converted to 5.0 and multiplied by the assembled
                    // constant. Zero or a negative value takes the fixed constant instead.
                    bool bgtz44bc10 = (*ctx).GetS64(19) > 0L;
                    if (bgtz44bc10)
                    {
                        (*ctx).SetFpuBits(0, (*ctx).GetU32(19));
                        ctx->F[0] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(0));
                        (*ctx).SetS32(1, 981663744);
                        (*ctx).SetU64(1, (*ctx).GetU64(1) | 4719ul);
                        (*ctx).SetFpuBits(1, (*ctx).GetU32(1));
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                    }
                    else
                    {
                        (*ctx).SetS32(1, -1082130432);
                        (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
                    }

                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 280u, (*ctx).GetFpuBits(0));
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 96u));
                    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, 3465328ul);
                    // The stack word at 96 goes to offset 288. sub_0033A748 is then called with
                    // the record address in register 4.
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 288u, (*ctx).GetU32(2));
                    sub_0033A748(ctx, ram);
                }
            }
        }

        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 80);
        // All saved registers are reloaded from the offsets they were written to before the frame
        // is released.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Clears the two words at the address in register 4 and returns that same address in register
    /// 2.
    /// </summary>
    public static unsafe void sub_0034E090(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0034E090u, ctx, ram)) return;
        (*ctx).SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4), (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 4u, (*ctx).GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Ensures that the pointers at offsets 4 and 8 of the record in register 4 are set. A zero at
    /// 4 is replaced by an object obtained from sub_003C03B0 with argument 28, after that object is
    /// initialised. A zero at 8 is replaced by the result of a chain of calls ending in
    /// sub_00308038. When offset 8 ends up nonzero, six fields of the block it points to are set.
    /// </summary>
    public static unsafe void sub_0034E0A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0034E0A0u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(17));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(16));
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // Register 17 holds the record across every call below, which is why it and register 16
        // are saved first.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4u));
        bool beq44bae4 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        if (beq44bae4)
        {
            (*ctx).SetU64(31, 3465416ul);
            (*ctx).SetS32(4, 28);
            sub_003C03B0(ctx, ram);
            (*ctx).SetS32(3, 5111808);
            (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetS32(3, (*ctx).GetS32(3) + -23784);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(0));
            // Offset 24 of the new object receives 5111808 - 23784 = 5088024. Offsets 0 and 4 are
            // cleared, and the address of offset 8 is passed to sub_00351558.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 24u, (*ctx).GetU32(3));
            (*ctx).SetS32(4, (*ctx).GetS32(16) + 8);
            (*ctx).SetU64(31, 3465448ul);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 4u, (*ctx).GetU32(0));
            sub_00351558(ctx, ram);
            // The object is stored in the record only after it has been set up, so the next call
            // finds a nonzero word at offset 4 and skips creation.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 4u, (*ctx).GetU32(16));
        }

        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8u));

        bool beq44bb18 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetS32(2, 4849664);
        bool bne44bb78 = true;
        if (beq44bb18)
        {
            (*ctx).SetU64(31, 3465472ul);
            sub_003BD250(ctx, ram);
            (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetS32(5, 1936);
            (*ctx).SetU64(31, 3465496ul);
            (*ctx).SetS32(6, 16);
            // The result of sub_003BD250 becomes the first argument, with 1936 and 16 in registers
            // 5 and 6 and zeros in registers 7 and 8.
            sub_003BFC60(ctx, ram);
            (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 3465516ul);
            (*ctx).SetS32(6, 1936);
            // The block returned by sub_003BFC60 is passed with 0 and 1936 and is then given to
            // sub_00308038.
            sub_0047C480(ctx, ram);
            (*ctx).SetU64(31, 3465524ul);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            sub_00308038(ctx, ram);
            // The result of sub_00308038 is stored at offset 8 even when it is zero. A zero result
            // skips the field setup below, so a later call tries again.
            bne44bb78 = (*ctx).GetU64(2) != (*ctx).GetU64(0);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 8u, (*ctx).GetU32(2));
            // The calls overwrote register 2, so the base 4849664 is loaded again before the field
            // setup.
            if (bne44bb78)
            {
                (*ctx).SetS32(2, 4849664);
            }
        }

        // The base offset wraps in 32-bit arithmetic: 4849664 + 4294944656 gives 4849664 - 22640 =
        // 4827024. The word at that address is written to offsets 1784 and 1780, while offsets
        // 1732, 1768, 1772 and 1848 are cleared.
        if (bne44bb78)
        {
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8u));
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294944656u));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 1732u, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 1784u, (*ctx).GetU32(4));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 1848u, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 1768u, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 1772u, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 1780u, (*ctx).GetU32(4));
        }

        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Returns the fixed address 5373952 + 21328 = 5395280 in register 2 without touching memory or
    /// the stack.
    /// </summary>
    public static unsafe void sub_0034E178(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0034E178u, ctx, ram)) return;
        (*ctx).SetS32(2, 5373952);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 21328);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

}

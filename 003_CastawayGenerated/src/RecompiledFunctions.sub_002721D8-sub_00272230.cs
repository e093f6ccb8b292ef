/*
 * Three routines that work on a CpuContext register file and a RAM byte array. Each is guarded at
 * entry by RuntimeDispatcher.CheckEntry and ends by handing register 31 to
 * RuntimeDispatcher.OnReturn. Register 29 serves as the stack pointer: each routine lowers it,
 * stores registers into that frame, and raises it by the same amount before returning.
 * sub_00272210 passes fixed values in registers 4 and 5 to sub_0026E898. sub_00272230 fills a
 * record whose address arrives in register 4, calls sub_00261588 and sub_00261738 on its fields,
 * and returns that same address in register 2.
 */
using Castaway.Core;
using System.Runtime.Intrinsics.X86;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// 0x002721D8 (14 instructions)
    /// </summary>
    public static unsafe void sub_002721D8(CpuContext* ctx, byte* ram)
    {
        // If CheckEntry reports true, the routine exits at once, before touching the stack or any
        // register.
        if (RuntimeDispatcher.CheckEntry(0x002721D8, ctx, ram)) return;
        // Opens a 128-byte frame that the stores below fill from offset 56 to 127; register 29 is
        // raised by the same 128 afterwards, and nothing here reads the stored values back.
        ctx->SetS32(29, (int)((ctx->GetS32(29) + -128)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 72u), ctx->GetU64(5));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetU64(6));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 88u), ctx->GetU64(7));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 96u), ctx->GetU64(8));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 104u), ctx->GetU64(9));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 112u), ctx->GetU64(10));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 120u), ctx->GetU64(11));
        // Only the even-numbered FPU registers 12, 14, 16 and 18 are stored, as raw 32-bit
        // patterns, at 4-byte steps from offset 56.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 56u), ctx->GetFpuBits(12));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 60u), ctx->GetFpuBits(14));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetFpuBits(16));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 68u), ctx->GetFpuBits(18));
        ctx->SetS32(29, (int)((ctx->GetS32(29) + 128)));
        // Returns through the dispatcher using register 31, which this routine never changes.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// 0x00272210 (8 instructions)
    /// </summary>
    public static unsafe void sub_00272210(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00272210, ctx, ram)) return;
        // The 16-byte frame exists only to keep register 31 across the call below, since the call
        // sequence overwrites it.
        ctx->SetS32(29, (int)((ctx->GetS32(29) + -16)));
        ctx->SetS32(4, 1);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Gives sub_0026E898 the address it should return to.
        ctx->SetU64(31, 0x00272224uL);
        // OR-ing register 0 with 65535 yields 65535 when register 0 is zero, as the MIPS zero
        // register is, so the callee gets 1 in register 4 and 65535 in register 5.
        ctx->SetU64(5, (ctx->GetU64(0) | 65535ul));
        sub_0026E898(ctx, ram);
        // Reloads the return address saved at the frame base, before the frame is released.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)((ctx->GetS32(29) + 16)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// 0x00272230 (82 instructions)
    /// </summary>
    public static unsafe void sub_00272230(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00272230, ctx, ram)) return;
        // A 112-byte frame holds register 31 at offset 0 and the 128-bit registers 16 to 21 at
        // offsets 16 to 96, because this routine uses them as working registers across its calls.
        ctx->SetS32(29, (int)((ctx->GetS32(29) + -112)));
        ctx->SetS32(2, 5046272);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96u), ctx->GetVec(16));
        ctx->SetS32(3, -1);
        // Register 16 keeps the incoming record address for the whole routine; registers 18 to 21
        // point at its fields at +44, +52, +56 and +60.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetVec(18));
        ctx->SetS32(5, 1);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetVec(19));
        ctx->SetS32(18, (int)((ctx->GetS32(16) + 44)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(20));
        ctx->SetS32(2, (int)((ctx->GetS32(2) + -6512)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(21));
        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(19, (int)((ctx->GetS32(16) + 52)));
        // Storing register 0 clears fields: words at +0 to +16 and +28 to +40 become zero, while
        // +24 gets -1 from register 3 and +20 gets 1 from register 5.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
        ctx->SetS32(20, (int)((ctx->GetS32(16) + 56)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4u), ctx->GetU32(0));
        ctx->SetS32(21, (int)((ctx->GetS32(16) + 60)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 16u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 28u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 32u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 36u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 40u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 24u), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 20u), ctx->GetU32(5));
        ctx->SetU64(31, 0x002722ACuL);
        // Offset +144 first receives 5046272 - 6512 = 5039760 from register 2; it is overwritten
        // near the end.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 144u), ctx->GetU32(2));
        // sub_00261588 runs five times, on the fields at +44 (register 4 was set from register 18
        // earlier), +48, +52, +56 and +60, and each call gets its own return address.
        sub_00261588(ctx, ram);
        ctx->SetU64(31, 0x002722B4uL);
        ctx->SetS32(4, (int)((ctx->GetS32(16) + 48)));
        sub_00261588(ctx, ram);
        ctx->SetU64(31, 0x002722BCuL);
        ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
        sub_00261588(ctx, ram);
        ctx->SetU64(31, 0x002722C4uL);
        ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
        sub_00261588(ctx, ram);
        ctx->SetU64(31, 0x002722CCuL);
        ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
        sub_00261588(ctx, ram);
        ctx->SetS32(17, 4980736);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 64u), ctx->GetU32(0));
        // Register 17 becomes 4980736 - 1656 = 4979080 and, as a saved register, keeps that value
        // across the calls, so each sub_00261738 call receives it in register 5.
        ctx->SetS32(17, (int)((ctx->GetS32(17) + -1656)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 68u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 72u), ctx->GetU32(0));
        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 76u), ctx->GetU32(0));
        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 80u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 84u), ctx->GetU32(0));
        // Offsets +88 and +90 are cleared as 16-bit halfwords, unlike the 32-bit fields around
        // them.
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(16) + 88u), (ushort)(ctx->GetU32(0)));
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(16) + 90u), (ushort)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 100u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 92u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 116u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 108u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 132u), ctx->GetU32(0));
        ctx->SetU64(31, 0x00272318uL);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 124u), ctx->GetU32(0));
        // sub_00261738 runs four times, with the fields at +44, +52, +56 and +60 in register 4;
        // the field at +48 is left out of this series.
        sub_00261738(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x00272324uL);
        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
        sub_00261738(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x00272330uL);
        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
        sub_00261738(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x0027233CuL);
        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
        sub_00261738(ctx, ram);
        ctx->SetS32(3, 4980736);
        // Register 2 hands the record's address back to the caller.
        ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetS32(3, (int)((ctx->GetS32(3) + 21560)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 156u), ctx->GetU32(0));
        // Replaces +144 with 4980736 + 21560 = 5002296, after every call has finished.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 144u), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 152u), ctx->GetU32(0));
        // Restores registers 16 to 21 and 31 from the same frame offsets they were saved to, so
        // the caller sees them unchanged.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)((ctx->GetS32(29) + 112)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

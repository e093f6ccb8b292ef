/*
 * Runs a group of guest routines on an emulated MIPS register file in ctx and guest memory in ram.
 * Register 29 serves as the stack pointer, 31 as the return address, 4–6 as arguments and 2 as the
 * result. Each routine first asks RuntimeDispatcher.CheckEntry whether to run and ends by passing
 * register 31 to RuntimeDispatcher.OnReturn. The largest routine fills fixed tables of float words
 * around a call to sub_00177320. Others store a constant into a structure field and may call
 * sub_003C0480, and the rest set a field, return zero or just return.
 */
#nullable disable
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Arm;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Builds a 48-byte frame with the return address at offset 0 and float registers 20, 21 and 22
    /// at offsets 16, 24 and 32, so those three can be freely overwritten and are restored before
    /// returning on either path.
    /// </summary>
    public static void sub_001756A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001756a0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // Register 2 becomes 65535 by ORing with register 0, which reads as zero under MIPS rules.
        // The tables are written only when register 5 equals 65535 and register 4 is non-zero; for
        // example r5 = 65535 with r4 = 0 goes straight to the epilogue.
        ctx->SetU64(2, ctx->GetU64(0) | 65535);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetFpuBits(21));
        bool cr3_0 = ctx->GetU64(5) != ctx->GetU64(2);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(20));
        if (!cr3_0)
        {
            bool cr0_0 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(3, 5308416);
            if (!cr0_0)
            {
                ctx->SetS32(1, 1051852800);
                ctx->SetU64(1, ctx->GetU64(1) | 47300);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(1, 1056964608);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(2, 5308416);
                ctx->SetS32(1, 1048576000);
                ctx->SetFpuBits(2, ctx->GetU32(1));
                // Each base is 5308416 plus a negative offset: 5308416 - 21504 = 5286912. The
                // store at r3 + 4294945792 reaches this same address, because adding that constant
                // to a 32-bit value wraps exactly like subtracting 21504.
                ctx->SetS32(7, ctx->GetS32(3) + -21504);
                // Before the call, the stores fill one word at 5286840 and five three-word entries
                // at 16-byte steps, from 5286848 up to 5286912.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294945720, ctx->GetFpuBits(0));
                ctx->SetS32(12, 5308416);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294945792, ctx->GetFpuBits(1));
                ctx->SetS32(11, ctx->GetS32(12) + -21568);
                ctx->SetS32(1, -998637568);
                ctx->SetFpuBits(20, ctx->GetU32(1));
                ctx->SetS32(9, 5308416);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8, ctx->GetFpuBits(2));
                ctx->SetS32(8, ctx->GetS32(9) + -21552);
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(21, ctx->GetU32(1));
                ctx->SetS32(10, 5308416);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 4, ctx->GetFpuBits(20));
                ctx->SetS32(5, ctx->GetS32(10) + -21536);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 4294945728, ctx->GetFpuBits(20));
                ctx->SetS32(13, 5308416);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 4294945744, ctx->GetFpuBits(21));
                ctx->SetS32(6, ctx->GetS32(13) + -21520);
                ctx->SetFpuBits(22, ctx->GetU32(0));
                ctx->SetS32(4, 5308416);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 8, ctx->GetFpuBits(21));
                // Register 4, the argument for sub_00177320, becomes 5308416 - 21488 = 5286928,
                // which is the 16-byte step after the last entry written above.
                ctx->SetS32(4, ctx->GetS32(4) + -21488);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 4294945760, ctx->GetFpuBits(22));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8, ctx->GetFpuBits(22));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(13) + 4294945776, ctx->GetFpuBits(21));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8, ctx->GetFpuBits(22));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 8, ctx->GetFpuBits(20));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4, ctx->GetFpuBits(21));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetFpuBits(21));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4, ctx->GetFpuBits(22));
                // Register 31 receives the address to continue at, which the callee hands to
                // OnReturn when it finishes.
                ctx->SetU64(31, 0x00175768);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4, ctx->GetFpuBits(2));
                sub_00177320(ctx, ram);
                // After the call, one word at 5286980 and three entries at 5286952, 5286968 and
                // 5286984 are written. This relies on float registers 20, 21 and 22 still holding
                // the values loaded before the call.
                ctx->SetS32(1, 1070137344);
                ctx->SetU64(1, ctx->GetU64(1) | 4060);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(3, 5308416);
                ctx->SetS32(6, 5308416);
                ctx->SetS32(2, 5308416);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294945848, ctx->GetFpuBits(20));
                ctx->SetS32(5, 5308416);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294945860, ctx->GetFpuBits(0));
                ctx->SetS32(4, ctx->GetS32(6) + -21432);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetFpuBits(21));
                ctx->SetS32(7, ctx->GetS32(5) + -21464);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4, ctx->GetFpuBits(20));
                ctx->SetS32(8, ctx->GetS32(3) + -21448);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4294945832, ctx->GetFpuBits(20));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4, ctx->GetFpuBits(20));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4294945864, ctx->GetFpuBits(22));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetFpuBits(22));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8, ctx->GetFpuBits(20));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 8, ctx->GetFpuBits(20));
            }
        }

        // The epilogue restores register 31 and float registers 20–22 from the frame and pops 48
        // bytes, whether or not the tables were written.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Calls sub_003DB248 with the first argument in both registers 4 and 5 and the original
    /// register 5 moved to register 6. It then returns that first argument in register 2.
    /// </summary>
    public static void sub_001757D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001757d0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        // Register 16 is saved as a full 128-bit value because it is overwritten to keep the first
        // argument across the call, and it must be handed back unchanged.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x001757ec);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003DB248(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Shifts registers 5 and 6 left by 4 and stores them as two consecutive words at the address
    /// in register 4; for example, 3 and 5 become 48 and 80. Bits shifted past bit 31 are lost.
    /// </summary>
    public static void sub_00175800(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00175800, ctx, ram)) return;
        ctx->SetS32(5, (int)ctx->GetU32(5) << 4);
        ctx->SetS32(6, (int)ctx->GetU32(6) << 4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(6));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Writes 4915200 + 5872 = 4921072 into the word at register 4 plus 8. It then calls
    /// sub_003C0480 only when bit 0 of register 5 is set, with register 4 still holding the same
    /// pointer and register 5 holding 1.
    /// </summary>
    public static void sub_00175818(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00175818, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 4915200);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + 5872);
        // Masking keeps only bit 0, so r5 = 2 skips the call and r5 = 3 makes it.
        ctx->SetU64(5, ctx->GetU64(5) & 1);
        bool cr2_0 = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(2));
        if (!cr2_0)
        {
            // Register 31 was saved on the stack above because this call overwrites it. It is
            // reloaded below so that OnReturn goes back to this routine's caller.
            ctx->SetU64(31, 0x0017583c);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Follows the same steps as sub_00175818, but stores 4915200 + 5848 = 4921048 at register 4
    /// plus 16 before the optional call.
    /// </summary>
    public static void sub_00175848(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00175848, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 4915200);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + 5848);
        ctx->SetU64(5, ctx->GetU64(5) & 1);
        bool cr2_0 = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16, ctx->GetU32(2));
        if (!cr2_0)
        {
            ctx->SetU64(31, 0x0017586c);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Raises the stack pointer by 16 and continues into sub_00175880, which lowers it by 16 and
    /// raises it by 16 again. The caller therefore sees register 29 sixteen bytes higher than on
    /// entry.
    /// </summary>
    public static void sub_00175878(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00175878, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        sub_00175880(ctx, ram); return;
    }

    /// <summary>
    /// Stores 4915200 + 5632 = 4920832 at register 4 plus 104. When bit 0 of register 5 is set, it
    /// also calls sub_003C0480 with the same pointer.
    /// </summary>
    public static void sub_00175880(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00175880, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 4915200);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + 5632);
        ctx->SetU64(5, ctx->GetU64(5) & 1);
        bool cr2_0 = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 104, ctx->GetU32(2));
        if (!cr2_0)
        {
            ctx->SetU64(31, 0x001758a4);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Does nothing beyond the entry check and return, as do sub_001758B8, sub_001758C8,
    /// sub_001758D0 and sub_001758D8.
    /// </summary>
    public static void sub_001758B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001758b0, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    public static void sub_001758B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001758b8, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Clears the word at register 4 plus 88 by storing register 0 there.
    /// </summary>
    public static void sub_001758C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001758c0, ctx, ram)) return;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 88, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    public static void sub_001758C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001758c8, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    public static void sub_001758D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001758d0, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    public static void sub_001758D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001758d8, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Returns zero in register 2 by adding register 0 to itself.
    /// </summary>
    public static void sub_001758E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001758e0, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Loads the signed 32-bit word at the address in register 3 into register 2. It then continues
    /// into sub_001758F0 instead of returning, leaving register 31 and the stack pointer as the
    /// caller set them.
    /// </summary>
    public static void sub_001758E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001758e8, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        sub_001758F0(ctx, ram); return;
    }

}

/*
 * Each method works on a shared register context and a RAM buffer. Arguments arrive in numbered
 * registers such as 4 and 5, and results leave in register 2. Register 29 is moved as a stack
 * pointer, and register 31 carries the address handed to RuntimeDispatcher.OnReturn. Every method
 * first passes its own address to CheckEntry and stops when that returns true. The methods form
 * matching pairs: accessors that return a fixed address or read fields at fixed offsets from it,
 * methods that store a constant and conditionally call sub_003C0480, null-guarded indirect calls
 * through a table, and fixed-argument calls into sub_00402528 and sub_004026A8.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Calls sub_00402528 with register 7 set to 1 and register 6 loaded from the word 4 bytes past
    /// the address in register 4; registers 4 and 5 pass through unchanged.
    /// </summary>
    public static unsafe void sub_0040CC28(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the method ends here without touching registers or memory.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x0040CC28u, ctx, ram))
        {
            return;
        }
        // Opens a 16-byte frame whose base holds the caller's register 31, because the call below
        // overwrites register 31.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(7, 1);
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 4246588 is 0x0040CC3C, an address between this method's entry 0x0040CC28 and the next
        // method's 0x0040CC48.
        ctx->SetU64(31, 4246588UL);
        ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        sub_00402528(ctx, ram);
        // Restores the saved return address before raising register 29, since the read uses the
        // frame address.
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores 0x004B36E0 (4915200 + 14048) into the word addressed by register 4, then calls
    /// sub_003C0480 only when bit 0 of register 5 is set.
    /// </summary>
    public static unsafe void sub_0040CC48(CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x0040CC48u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(2, 4915200);
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, ctx->GetS32(2) + 14048);
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 5 keeps only bit 0, so the callee sees 0 or 1; register 0 serves as zero in the
        // comparison.
        ctx->SetU64(5, ctx->GetU64(5) & 1UL);
        bool __branch_taken = ctx->GetU64(5) == ctx->GetU64(0);
        // The store comes before the branch is acted on, so it happens whether or not sub_003C0480
        // runs, and register 4 still holds the same address for the callee.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        if (!__branch_taken)
        {
            ctx->SetU64(31, 4246636UL);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Does nothing when register 4 is 0; otherwise calls the function whose address is the word 52
    /// bytes past the table that the object's first word points to, passing 3 in register 5.
    /// </summary>
    public static unsafe void sub_0040CC78(CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x0040CC78u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // Register 6 keeps the original object address because register 4 is rebuilt below as the
        // adjusted argument.
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        bool __branch_taken = ctx->GetU64(6) == ctx->GetU64(0);
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!__branch_taken)
        {
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(5, 3);
            // The halfword at offset 48 is sign-extended, so it can move the object address down
            // as well as up.
            ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 48u));
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52u));
            var __func_ptr = ctx->GetU32(3);
            ctx->SetU64(31, 4246688UL);
            // Example: an offset halfword of 0xFFF8 gives -8, so an object at 0x00100020 is passed
            // as 0x00100018.
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            // The target was taken from register 3 before registers 4 and 31 changed; 4246688 is
            // 0x0040CCA0.
            Castaway.Core.RuntimeDispatcher.CallIndirect((uint)(__func_ptr), ctx, ram);
        }
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns in register 2 the address 0x005B9368 (6029312 - 27800) without reading memory.
    /// </summary>
    public static unsafe void sub_0040CCB0(CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x0040CCB0u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(2, 6029312);
        ctx->SetS32(2, ctx->GetS32(2) + -27800);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0040CCC0(CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x0040CCC0u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(3, 6029312);
        // Adding 4294939508 wraps modulo 2^32 to 6029312 - 27788, so this reads the word at
        // 0x005B9374, 12 bytes past the address sub_0040CCB0 returns.
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294939508u));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0040CCD0(CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x0040CCD0u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(3, 6029312);
        // The same wrap gives 0x005B9378, 16 bytes past that address.
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294939512u));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0040CCE0(CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x0040CCE0u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(3, 6029312);
        // Reads the halfword at 0x005B937C (20 bytes past), and SetZ32 zero-extends it, so 0xFFFF
        // yields 65535 rather than -1.
        ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 4294939516u));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same steps and stored constant as sub_0040CC48; only the return value 4246804 (0x0040CD14)
    /// differs.
    /// </summary>
    public static unsafe void sub_0040CCF0(CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x0040CCF0u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(2, 4915200);
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, ctx->GetS32(2) + 14048);
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(5, ctx->GetU64(5) & 1UL);
        bool __branch_taken = ctx->GetU64(5) == ctx->GetU64(0);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        if (!__branch_taken)
        {
            ctx->SetU64(31, 4246804UL);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same null-guarded indirect call as sub_0040CC78, with return value 0x0040CD48.
    /// </summary>
    public static unsafe void sub_0040CD20(CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x0040CD20u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        bool __branch_taken = ctx->GetU64(6) == ctx->GetU64(0);
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!__branch_taken)
        {
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(5, 3);
            ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 48u));
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52u));
            var __func_ptr = ctx->GetU32(3);
            ctx->SetU64(31, 4246856UL);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect((uint)(__func_ptr), ctx, ram);
        }
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0040CD58(CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x0040CD58u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(2, 6029312);
        // Returns 0x005B93E0 (6029312 - 27680), 120 bytes above the address from sub_0040CCB0.
        ctx->SetS32(2, ctx->GetS32(2) + -27680);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0040CD68(CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x0040CD68u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(3, 6029312);
        // The wrapped offset gives 0x005B93EC, 12 bytes past the address sub_0040CD58 returns.
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294939628u));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0040CD78(CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x0040CD78u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(3, 6029312);
        // Reads the word at 0x005B93F0, 16 bytes past that address.
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294939632u));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0040CD88(CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x0040CD88u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(3, 6029312);
        // Reads the zero-extended halfword at 0x005B93F4, 20 bytes past that address.
        ctx->SetZ32(2, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 4294939636u));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0040CD98(CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x0040CD98u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // Calls sub_004026A8 with register 4 set to 1.
        ctx->SetS32(4, 1);
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4246956UL);
        // OR with register 0 loads 65535 (0xFFFF) into register 5 with no other bits set.
        ctx->SetU64(5, ctx->GetU64(0) | 65535UL);
        sub_004026A8(ctx, ram);
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0040CDB8(CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x0040CDB8u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // Register 0 added to itself puts 0 in register 4; otherwise this matches sub_0040CD98,
        // with return value 0x0040CDCC.
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4246988UL);
        ctx->SetU64(5, ctx->GetU64(0) | 65535UL);
        sub_004026A8(ctx, ram);
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0040CDD8(CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x0040CDD8u, ctx, ram))
        {
            return;
        }
        // Raises register 29 by 112 and then runs sub_0040CDE0 directly, without setting register
        // 31 or calling OnReturn, so that method returns using the caller's register 31.
        ctx->SetS32(29, ctx->GetS32(29) + 112);
    // fallthrough / tail-call into sub_0040CDE0
        sub_0040CDE0(ctx, ram);
    }

}

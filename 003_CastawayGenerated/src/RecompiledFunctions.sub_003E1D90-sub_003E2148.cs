/*
 * Routines that work on CpuContext registers and Ps2Memory. Register 4 carries an object address,
 * registers 5 and 6 carry further arguments, register 2 holds the result, 29 is the stack pointer
 * and 31 the return address. Many of them handle a counter object: sub_003E1E38 sets its limit at
 * +8, its count at +16 and a zero at +12, and keeps the value from sub_00482560 at +4;
 * sub_003E1ED0 takes one unit from +16; sub_003E1F98 and sub_003E2020 give one back and call out
 * when +12 is nonzero; sub_003E1EA0 hands the +4 value to sub_00482570 and resets it to -1.
 * sub_003E1D90 and sub_003E1DD8 set up and tear down objects around a fixed address at +0, and
 * sub_003E2100 and sub_003E2148 do the same at +32. Routines that change registers 16, 17 or 31
 * save them in a stack frame and restore them before handing register 31 to
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Sets up the object at register 4: after sub_003DF198 runs on it, stores -1 at +4 and 5238416
    /// at +0, then returns the object address in register 2. The -1 at +4 is what sub_003E1DD8
    /// tests to skip calling sub_003E1EA0.
    /// </summary>
    public static unsafe void sub_003E1D90(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped entirely; every routine here begins
        // with this check.
        if (RuntimeDispatcher.CheckEntry(0x003E1D90, ctx, ram)) return;
        // Reserves a 32-byte frame: register 16 is saved at +16 as a full 128-bit value and the
        // return address at +0.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Calls that come back here set register 31 to a point inside the calling routine first;
        // the tail calls at the end of sub_003E1DD0, sub_003E1E30 and sub_003E2140 leave 31 alone,
        // so those bodies return straight to the original caller.
        ctx->SetU64(31, 4070820ul);
        // Adding register 0, which reads as zero, copies register 4 into 16, a register this
        // routine saves and restores, so the object address is still there after the call.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_003DF198(ctx, ram);
        ctx->SetS32(2, -1);
        ctx->SetS32(3, 5242880);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
        // 5242880 + -4464 = 5238416 (0x4FEE90). It is written only after sub_003DF198 has run.
        ctx->SetS32(3, ctx->GetS32(3) + -4464);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        // The return value is the object address itself.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises register 29 by 64 and continues in sub_003E1DD8, whose own -48 frame then sits 16
    /// bytes above this caller's stack pointer.
    /// </summary>
    public static unsafe void sub_003E1DD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E1DD0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        sub_003E1DD8(ctx, ram);
    }

    /// <summary>
    /// Tears down the object at register 4: stores 5238416 at +0 again, calls sub_003E1EA0 when the
    /// +4 word is not negative, then passes the object and the original register 5 to sub_003DF1B0.
    /// </summary>
    public static unsafe void sub_003E1DD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E1DD8, ctx, ram)) return;
        // 48-byte frame: registers 16 and 17 as 128-bit values at +32 and +16, the return address
        // at +0.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + -4464);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        // The +4 word is sign-extended, so -1 (as left by sub_003E1D90 or sub_003E1EA0) skips the
        // call; 0 or any positive value makes it.
        bool b = ctx->GetS64(3) < 0L;
        // Register 5 is kept in 17 across the optional call and copied back into register 5 just
        // before sub_003DF1B0.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!b) {
            ctx->SetU64(31, 4070924ul);
            // Register 4 still holds the object here, so sub_003E1EA0 works on the same object.
            sub_003E1EA0(ctx, ram);
        }
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 4070936ul);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003DF1B0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores register 4 at the address in register 2, then runs sub_003E1E38 with the same
    /// registers.
    /// </summary>
    public static unsafe void sub_003E1E30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E1E30, ctx, ram)) return;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4));
        sub_003E1E38(ctx, ram);
    }

    /// <summary>
    /// Fills the counter object at register 4 from register 5 (the limit at +8) and register 6 (the
    /// starting count at +16). It builds a parameter block on the stack and passes it to
    /// sub_00482560. A negative result from that call returns 0; otherwise the result is kept at +4
    /// and 1 is returned.
    /// </summary>
    public static unsafe void sub_003E1E38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E1E38, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // NOR with register 0 gives the bitwise complement of register 6, which is zero only when
        // all 64 bits of register 6 are set.
        ctx->SetU64(3, ~(ctx->GetU64(0) | ctx->GetU64(6)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // The starting count is register 6 unless it is -1, in which case register 5 is used:
        // register 5 = 8 with register 6 = -1 stores 8 at +16, while register 6 = 3 stores 3.
        if (ctx->GetU64(3) != 0ul) {
            ctx->SetU64(2, ctx->GetU64(6));
        }
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        // Register 6 is reused only after the test above; it now holds the 1 written into the
        // stack block.
        ctx->SetS32(6, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(2));
        ctx->SetS32(3, 2);
        // +12 starts at zero. sub_003E1ED0 raises it before each call to sub_004825A0, and
        // sub_003E1F98 and sub_003E2020 lower it.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
        // Register 4 now points at the frame base. Offsets +4 (2), +8 (1) and +20 (the object
        // address) of this block are filled before the call.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(3));
        ctx->SetU64(31, 4071036ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(16));
        sub_00482560(ctx, ram);
        // A negative result leaves +4 as it was.
        if (ctx->GetS64(2) < 0L) {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
            ctx->SetS32(2, 1);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Passes the +4 value of the object at register 4 to sub_00482570, then sets +4 to -1 so a
    /// later pass through sub_003E1DD8 does not call it again.
    /// </summary>
    public static unsafe void sub_003E1EA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E1EA0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(31, 4071096ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        sub_00482570(ctx, ram);
        ctx->SetS32(3, -1);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes one unit from the count at +16 of the object at register 4. With register 5 equal to
    /// -1 it keeps calling sub_004825A0 until the count is nonzero; with any other value it does
    /// not loop. Returns 1 in register 2 if a unit was taken, 0 if the count was zero.
    /// </summary>
    public static unsafe void sub_003E1ED0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E1ED0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(3, 65536);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Clears bit 16 (0x10000) of Cop0 register 12 and reads it back, looping until the bit
        // reads clear. The count checks below run with the bit clear, and it is set again before
        // each outgoing call and before returning.
        do
        {
            ref uint cop0_12 = ref ctx->Cop0[12];
            cop0_12 = (uint)cop0_12 & 4294901759u;
            ctx->SetS32(2, (int)ctx->Cop0[12]);
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        } while(!(ctx->GetU64(2) == ctx->GetU64(0)));
        // -65536 sign-extends to 0xFFFFFFFFFFFF0000, and OR with 0xFFFF gives all ones (-1) to
        // compare register 5 against.
        ctx->SetS32(2, -65536);
        ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
        if (ctx->GetU64(5) == ctx->GetU64(2)) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
            bool b = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Register 17 holds the 0x10000 mask for the inner loop because register 3 is not kept
            // across sub_004825A0.
            ctx->SetS32(17, 65536);
            if (!b) {
                // Each pass raises +12, sets bit 16, calls sub_004825A0 with the +4 value, clears
                // the bit again and rereads +16; the loop repeats while the count stays zero. +12
                // is not lowered here.
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(2));
                    ref uint cop0_12_2 = ref ctx->Cop0[12];
                    cop0_12_2 = (uint)cop0_12_2 | 65536u;
                    ctx->SetU64(31, 4071224ul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    sub_004825A0(ctx, ram);
                    do
                    {
                        ref uint cop0_122 = ref ctx->Cop0[12];
                        cop0_122 = (uint)cop0_122 & 4294901759u;
                        ctx->SetS32(2, (int)ctx->Cop0[12]);
                        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(17));
                    } while(!(ctx->GetU64(2) == ctx->GetU64(0)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                } while(ctx->GetU64(2) == ctx->GetU64(0));
            }
        }
        // When register 5 was not -1 the count may still be zero here; then register 3 stays 0 and
        // nothing is taken. For example, a count of 2 becomes 1 and 1 is returned.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
        bool b2 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (!b2) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
            ctx->SetS32(3, 1);
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(2));
        }
        // Bit 16 is set again on every path out.
        ref uint cop0_12_3 = ref ctx->Cop0[12];
        cop0_12_3 = (uint)cop0_12_3 | 65536u;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Gives one unit back to the object at register 4 while bit 16 of Cop0 register 12 is clear.
    /// It raises +16 only while the count is below the limit at +8, and if +12 is nonzero it lowers
    /// +12 and calls sub_00482580 with the +4 value. Always returns 1.
    /// </summary>
    public static unsafe void sub_003E1F98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E1F98, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(3, 65536);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        do
        {
            ref uint cop0_12 = ref ctx->Cop0[12];
            cop0_12 = (uint)cop0_12 & 4294901759u;
            ctx->SetS32(2, (int)ctx->Cop0[12]);
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        } while(!(ctx->GetU64(2) == ctx->GetU64(0)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        // Signed compare: a count of 2 with a limit of 2 stays 2, while a count of 1 with a limit
        // of 2 becomes 2.
        ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1u : 0u);
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetU32(2));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12u, ctx->GetU32(2));
            // Bit 16 is set before the call, not after it. Register 4 is replaced by the +4 value
            // only after its last use as the object address.
            ref uint cop0_12_2 = ref ctx->Cop0[12];
            cop0_12_2 = (uint)cop0_12_2 | 65536u;
            ctx->SetU64(31, 4071428ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            sub_00482580(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }
        else {
            // With +12 at zero, only bit 16 is restored.
            ref uint cop0_12_3 = ref ctx->Cop0[12];
            cop0_12_3 = (uint)cop0_12_3 | 65536u;
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }
        ctx->SetS32(2, 1);
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same give-back as sub_003E1F98, but it never touches Cop0 register 12 and calls sub_00482590
    /// instead. Register 2 ends as 0 when +12 was zero and as whatever sub_00482590 leaves
    /// otherwise.
    /// </summary>
    public static unsafe void sub_003E2020(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E2020, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // The object address is copied to register 5 because register 4 is replaced by the +4
        // value before the call.
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 16u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
        ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1u : 0u);
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 16u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 16u, ctx->GetU32(2));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
        bool b = ctx->GetU64(2) == ctx->GetU64(0);
        // The return address is loaded here and loaded again after the call, because the call path
        // overwrites register 31.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        if (!b) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12u, ctx->GetU32(2));
            ctx->SetU64(31, 4071536ul);
            sub_00482590(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the count at +16.
    /// </summary>
    public static unsafe void sub_003E2080(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E2080, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the limit at +8.
    /// </summary>
    public static unsafe void sub_003E2090(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E2090, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the count at +16, the same as sub_003E2080.
    /// </summary>
    public static unsafe void sub_003E2098(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E2098, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the limit at +8, the same as sub_003E2090.
    /// </summary>
    public static unsafe void sub_003E20A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E20A8, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns register 4 unchanged in register 2.
    /// </summary>
    public static unsafe void sub_003E20B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E20B0, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_003C0480 with the unchanged register 4 only when bit 0 of register 5 is set: with
    /// register 5 = 2 nothing is called, with 3 it is.
    /// </summary>
    public static unsafe void sub_003E20B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E20B8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(5, ctx->GetU64(5) & 1ul);
        bool b = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!b) {
            ctx->SetU64(31, 4071632ul);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Multiplies register 5 by 1000 and passes the product to sub_004832E0 in register 4, so 5
    /// becomes 5000. HI and LO also receive the sign-extended high and low words of the 64-bit
    /// product. Register 4 keeps only the low 32 bits, so inputs above 2147483 wrap.
    /// </summary>
    public static unsafe void sub_003E20E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E20E0, ctx, ram)) return;
        ctx->SetS32(4, 1000);
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4071668ul);
        { long tmp = (long)ctx->GetS32(5) * (long)ctx->GetS32(4); ctx->LO = (ulong)(int)tmp; ctx->HI = (ulong)(int)(tmp >> 32); ctx->SetS32(4, (int)tmp); }
        sub_004832E0(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Fills nine words (offsets 0 through 32) of the object at register 4 and returns its address
    /// in register 2. +32 gets 5238384 (5242880 - 4496), +28 gets 5237856 (5242880 - 5024), +8 gets
    /// -1 and the rest get zero. The -1 at +8 is what sub_003E2148 tests before calling
    /// sub_003E0CD0.
    /// </summary>
    public static unsafe void sub_003E2100(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E2100, ctx, ram)) return;
        ctx->SetS32(2, 5242880);
        ctx->SetS32(3, 5242880);
        ctx->SetS32(2, ctx->GetS32(2) + -4496);
        ctx->SetS32(3, ctx->GetS32(3) + -5024);
        ctx->SetS32(5, -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32u, ctx->GetU32(2));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24u, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises register 29 by 32 and continues in sub_003E2148, so its 48-byte frame ends up 16
    /// bytes below this caller's stack pointer.
    /// </summary>
    public static unsafe void sub_003E2140(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E2140, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        sub_003E2148(ctx, ram);
    }

    /// <summary>
    /// Tears down the object at register 4: stores 5238384 at +32 again, calls sub_003E0CD0 when +8
    /// is not negative, always calls sub_003E21B0, then calls sub_003C0480 on the object when bit 0
    /// of register 5 is set.
    /// </summary>
    public static unsafe void sub_003E2148(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E2148, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + -4496);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        bool b = ctx->GetS64(3) < 0L;
        // Register 5 is kept in 17 so its bit 0 can still be tested after the two calls.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!b) {
            ctx->SetU64(31, 4071804ul);
            sub_003E0CD0(ctx, ram);
        }
        ctx->SetU64(31, 4071812ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003E21B0(ctx, ram);
        // This is the same bit-0 test as in sub_003E20B8; both branches restore register 16 from
        // the frame.
        ctx->SetU64(2, ctx->GetU64(17) & 1ul);
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        else {
            ctx->SetU64(31, 4071832ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

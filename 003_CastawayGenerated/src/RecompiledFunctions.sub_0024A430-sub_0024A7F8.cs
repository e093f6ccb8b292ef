/*
 * Works on objects in guest RAM addressed by register 4, and on a structure reached through the
 * word at 5308416+20264. Several methods first store a value: a word at the object's +12, or a
 * byte at +32, +33, +44 or +45 of that structure. Then, only when the object's first word and its
 * word at +8 are both nonzero, they pass a numeric code to sub_001EA458 with the word at
 * 5308416+2288 as the first argument. sub_0024A430 and sub_0024A4D0 finish such a report by
 * calling sub_0024A570, which reports code 46 under the same two tests. Each method starts with
 * RuntimeDispatcher.CheckEntry and ends with OnReturn on register 31, treating register 29 as the
 * stack pointer and saving registers 16, 17 and FPU 20 in its frame before use.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Stores 1 in the word at +12 of the object in register 4. If the object's first word and its
    /// word at +8 are nonzero, it reports codes 47 and 21, but only when the word at 5308416+2288
    /// is nonzero. It then calls sub_0024A570 on the same object.
    /// </summary>
    public static void sub_0024A430(CpuContext* ctx, byte* ram)
    {
        // When the entry check returns true the method returns before any frame is built, so
        // nothing needs undoing.
        if (RuntimeDispatcher.CheckEntry(2401328u, ctx, ram)) return;
        // Reserves a 64-byte frame: return address at +0, register 17 at +16, register 16 at +32
        // and the FPU 20 bits at +48. Each slot is reloaded before the frame is released.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, 1);
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // The object address is copied into register 16 (adding register 0, which reads as zero)
        // because register 4 is overwritten with call arguments below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(20));
        // The flag at +12 is written before any test, so it is set even when the object's first
        // word is zero and nothing is reported.
        Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(2));
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16)));
        // With a zero first word only register 16 is restored here; register 17 and the rest are
        // restored on the shared exit path.
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        else
        {
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 8u));
            bool noHandler = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 17 keeps this base across the calls so the word at base+2288 can be read
            // again after sub_001EA458 returns.
            ctx->SetS32(17, 5308416);
            if (!noHandler)
            {
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17) + 2288u));
                bool noTarget = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(5, 47);
                if (!noTarget)
                {
                    // FPU 20 gets the bits of zero, which is 0.0 as a single-precision float, and
                    // is copied into FPU 12 as the float argument of both calls. Registers 6 to 9
                    // are zeroed as the remaining arguments.
                    ctx->SetFpuBits(20, ctx->GetU32(0));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                    ctx->SetU64(31, 2401424u);
                    ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_001EA458(ctx, ram);
                    // The first argument is read again through register 17 instead of reused,
                    // since the callee may have changed register 4.
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17) + 2288u));
                    ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                    ctx->SetS32(5, 21);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 2401456u);
                    ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_001EA458(ctx, ram);
                }
                // This runs even when the word at base+2288 is zero, so sub_0024A570 is reached
                // whenever both object words are nonzero. Register 31 is set before each call to
                // the point just after it.
                ctx->SetU64(31, 2401464u);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0024A570(ctx, ram);
            }
            // Register 16 is restored only once it is no longer needed as the object pointer.
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(20, Read32(ctx, ram, ctx->GetU32(29) + 48u));
        // Frees the 64 bytes reserved at entry; the return goes through register 31 as reloaded
        // from the frame.
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Reports codes 48 and 22 under the same conditions as sub_0024A430 and then calls
    /// sub_0024A570. In every case it leaves 0 in the word at +12; for example, an object whose
    /// first word is zero only gets +12 cleared.
    /// </summary>
    public static void sub_0024A4D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2401488u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(20));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16)));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // With a zero first word the method does nothing but clear the flag at +12.
            Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
        }
        else
        {
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 8u));
            bool noHandler = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(17, 5308416);
            if (!noHandler)
            {
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17) + 2288u));
                bool noTarget = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(5, 48);
                if (!noTarget)
                {
                    ctx->SetFpuBits(20, ctx->GetU32(0));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                    ctx->SetU64(31, 2401576u);
                    ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_001EA458(ctx, ram);
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17) + 2288u));
                    ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                    ctx->SetS32(5, 22);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 2401608u);
                    ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_001EA458(ctx, ram);
                }
                ctx->SetU64(31, 2401616u);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0024A570(ctx, ram);
            }
            // The flag at +12 is cleared only after sub_0024A570 has run, so the object still
            // holds its earlier +12 value during those calls.
            Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
        }
        // Register 16 is restored once on the common exit, because both branches use it to address
        // +12 up to their last step.
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(20, Read32(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Reports code 46 for the object in register 4 when its first word and its word at +8 are
    /// nonzero. Register 4 is replaced by the word at 5308416+2288, registers 6 to 9 are zeroed and
    /// FPU 12 is set to zero bits. The 16-byte frame holds only the return address.
    /// </summary>
    public static void sub_0024A570(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2401648u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4)));
        bool inactive = ctx->GetU64(2) == ctx->GetU64(0);
        // The return address is reloaded before the branch, so paths that skip the call can return
        // directly.
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        if (!inactive)
        {
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 8u));
            bool noHandler = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 5308416);
            if (!noHandler)
            {
                // FPU 12 takes register 0's bits directly, giving 0.0 without touching FPU 20, so
                // this method saves no FPU register.
                ctx->SetFpuBits(12, ctx->GetU32(0));
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 2288u));
                ctx->SetS32(5, 46);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 2401712u);
                ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                sub_001EA458(ctx, ram);
                // Reloaded again because setting register 31 for the call replaced the caller's
                // return address; without it OnReturn would receive the address inside this
                // method.
                ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
            }
        }
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Reads the pointer stored at 5308416+20264 and returns in register 2 the byte at its +32,
    /// sign-extended; a stored 0xFF comes back as -1. It builds no frame and calls nothing, and the
    /// byte is the one written by sub_0024A5E8 and sub_0024A6D8.
    /// </summary>
    public static void sub_0024A5C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2401736u, ctx, ram)) return;
        ctx->SetS32(2, 5308416);
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 20264u));
        ctx->SetS32(2, (int)(sbyte)Read8(ctx, ram, ctx->GetU32(3) + 32u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same as sub_0024A5C8 but returns the signed byte at +33, the one written by sub_0024A680.
    /// </summary>
    public static void sub_0024A5D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2401752u, ctx, ram)) return;
        ctx->SetS32(2, 5308416);
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 20264u));
        ctx->SetS32(2, (int)(sbyte)Read8(ctx, ram, ctx->GetU32(3) + 33u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores the low byte of register 5 at +32 of the structure pointed to by the word at
    /// 5308416+20264. Then, for an object in register 4 with nonzero first word and word at +8, it
    /// reports codes 37 and 39 through sub_001EA458, passing the full register 5 value in register
    /// 6.
    /// </summary>
    public static void sub_0024A5E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2401768u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, 5308416);
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 20264u));
        // Register 5 is copied into register 17 so the value survives the first call and can be
        // passed again in register 6 to the second.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(20));
        // Only the low 8 bits are stored, so a value of 300 stores 44, while the reports still
        // carry 300.
        Write8(ctx, ram, ctx->GetU32(3) + 32u, (byte)(ctx->GetU32(17)));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4)));
        bool inactive = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 16 has not been changed yet, so on the paths that skip the calls this reload
        // just returns it to its saved value. The taken path reloads it again after using it as
        // the base.
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        if (!inactive)
        {
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 8u));
            bool noHandler = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(16, 5308416);
            if (!noHandler)
            {
                // FPU 20 is zeroed and copied into FPU 12 so both calls get 0.0 as their float
                // argument.
                ctx->SetFpuBits(20, ctx->GetU32(0));
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 2288u));
                ctx->SetS32(5, 37);
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                ctx->SetU64(31, 2401864u);
                ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                sub_001EA458(ctx, ram);
                // Registers 4 and 6 are refilled after the first call from registers 16 and 17,
                // which hold the base and the value across it.
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 2288u));
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                ctx->SetS32(5, 39);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 2401896u);
                ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                sub_001EA458(ctx, ram);
            }
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(20, Read32(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores the low byte of register 5 at +33 of the structure read by sub_0024A5D8. It then
    /// reports code 38, with the full value in register 6, when the object in register 4 has a
    /// nonzero first word and word at +8.
    /// </summary>
    public static void sub_0024A680(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2401920u, ctx, ram)) return;
        ctx->SetS32(2, 5308416);
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 20264u));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Write8(ctx, ram, ctx->GetU32(3) + 33u, (byte)(ctx->GetU32(5)));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4)));
        bool inactive = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        if (!inactive)
        {
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 8u));
            bool noHandler = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 5308416);
            if (!noHandler)
            {
                // Register 6 must take register 5 before register 5 is overwritten with the code;
                // swapping these two steps would pass 38 as the value.
                ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
                ctx->SetFpuBits(12, ctx->GetU32(0));
                ctx->SetS32(5, 38);
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 2288u));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 2401996u);
                ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                sub_001EA458(ctx, ram);
                ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
            }
        }
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same pattern as sub_0024A680, but it writes the byte at +32 (read by sub_0024A5C8) and
    /// reports code 43.
    /// </summary>
    public static void sub_0024A6D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2402008u, ctx, ram)) return;
        ctx->SetS32(2, 5308416);
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 20264u));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Write8(ctx, ram, ctx->GetU32(3) + 32u, (byte)(ctx->GetU32(5)));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4)));
        bool inactive = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        if (!inactive)
        {
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 8u));
            bool noHandler = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 5308416);
            if (!noHandler)
            {
                ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
                ctx->SetFpuBits(12, ctx->GetU32(0));
                ctx->SetS32(5, 43);
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 2288u));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 2402084u);
                ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                sub_001EA458(ctx, ram);
                ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
            }
        }
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same pattern, storing the low byte of register 5 at +44 and reporting code 39 with the full
    /// value in register 6.
    /// </summary>
    public static void sub_0024A730(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2402096u, ctx, ram)) return;
        ctx->SetS32(2, 5308416);
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 20264u));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Write8(ctx, ram, ctx->GetU32(3) + 44u, (byte)(ctx->GetU32(5)));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4)));
        bool inactive = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        if (!inactive)
        {
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 8u));
            bool noHandler = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 5308416);
            if (!noHandler)
            {
                ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
                ctx->SetFpuBits(12, ctx->GetU32(0));
                ctx->SetS32(5, 39);
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 2288u));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 2402172u);
                ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                sub_001EA458(ctx, ram);
                ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
            }
        }
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same pattern, storing the low byte of register 5 at +45 and reporting code 44 with the full
    /// value in register 6.
    /// </summary>
    public static void sub_0024A788(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2402184u, ctx, ram)) return;
        ctx->SetS32(2, 5308416);
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 20264u));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Write8(ctx, ram, ctx->GetU32(3) + 45u, (byte)(ctx->GetU32(5)));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4)));
        bool inactive = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        if (!inactive)
        {
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 8u));
            bool noHandler = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 5308416);
            if (!noHandler)
            {
                ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
                ctx->SetFpuBits(12, ctx->GetU32(0));
                ctx->SetS32(5, 44);
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 2288u));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 2402260u);
                ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                sub_001EA458(ctx, ram);
                ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
            }
        }
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns in register 2 the word at +16 of the object in register 4, with no frame and no
    /// checks, so register 4 must hold a readable address.
    /// </summary>
    public static void sub_0024A7E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2402272u, ctx, ram)) return;
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 16u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Writes the word 4964528 (4980736 minus 16208) into the first word of the object in register
    /// 4. It calls sub_003C0480 only when bit 0 of register 5 is set, with register 4 still holding
    /// the object address.
    /// </summary>
    public static void sub_0024A7F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2402296u, ctx, ram)) return;
        ctx->SetS32(2, 4980736);
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, ctx->GetS32(2) + -16208);
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Only bit 0 counts: a register 5 value of 2 masks to 0 and skips the call, while 3 masks
        // to 1 and makes it.
        ctx->SetU64(5, ctx->GetU64(5) & 1ul);
        bool keepMemory = ctx->GetU64(5) == ctx->GetU64(0);
        // This store comes before the branch, so the first word is replaced whether or not
        // sub_003C0480 runs.
        Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        if (!keepMemory)
        {
            ctx->SetU64(31, 2402332u);
            sub_003C0480(ctx, ram);
        }
        // The return address is reloaded from the frame on both paths, since the call path
        // replaced register 31.
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

/*
 * Six routines that work on guest CPU registers in ctx and guest memory in ram, following MIPS
 * register conventions: registers 4 to 7 carry arguments, register 2 the result, register 29 is
 * the stack pointer and register 31 the return address. Each begins with
 * RuntimeDispatcher.CheckEntry, skipping the body when it returns true, and ends by handing
 * register 31 to OnReturn. sub_003517A8 fills in a structure at the address in register 4, passing
 * the words at offsets 116, 120 and 124 to sub_004128A0 and storing the results at 72, 64 and 76.
 * sub_00351928 later fills any of those results left at zero using sub_0040D9C0, or installs a new
 * input from offset 144. sub_003517A8 and the first path of sub_00351928 call sub_00356420 only
 * once all three results are nonzero.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Replaces register 4 with the word at its offset 4 and calls sub_00347250; the other argument
    /// registers pass through, and whatever the callee leaves in register 2 is returned unchanged.
    /// </summary>
    public static void sub_00351740(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x351740u, ctx, ram)) return; // handler 0x351740
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // Register 31 is saved before being overwritten for the call, because OnReturn at the end
        // reads it to get back to this routine's caller.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd
        // Register 31 gets a fixed value before each call so that the callee's own OnReturn has a
        // return target.
        ctx->SetU64(31, 3479376ul); // ori
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u)); // lw
        sub_00347250(ctx, ram); // jal
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr
    }

    /// <summary>
    /// Returns in register 2 the word at offset 8 of the structure addressed by register 4; it
    /// makes no call, so it needs no stack frame.
    /// </summary>
    public static void sub_00351760(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x351760u, ctx, ram)) return; // handler 0x351760
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u)); // lw
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr
    }

    /// <summary>
    /// Calls sub_00341850 with register 4 = 1 and register 5 = 65535; it differs from sub_00351788
    /// only in that first argument.
    /// </summary>
    public static void sub_00351768(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x351768u, ctx, ram)) return; // handler 0x351768
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(4, 1); // addiu
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd
        ctx->SetU64(31, 3479420ul); // ori
        // OR with register 0, which always reads zero, loads 65535 (0xFFFF) without sign
        // extension.
        ctx->SetU64(5, ctx->GetU64(0) | 65535ul); // ori
        sub_00341850(ctx, ram); // jal
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr
    }

    public static void sub_00351788(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x351788u, ctx, ram)) return; // handler 0x351788
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // Adding register 0 to itself clears register 4, so sub_00341850 gets 0 as its first
        // argument.
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0)); // addu
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd
        ctx->SetU64(31, 3479452ul); // ori
        ctx->SetU64(5, ctx->GetU64(0) | 65535ul); // ori
        sub_00341850(ctx, ram); // jal
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr
    }

    /// <summary>
    /// Sets up the structure at register 4 and returns its address in register 2. Registers 6, 5
    /// and 7 are stored at offsets 116, 120 and 124. The object pointer stays in register 16
    /// throughout, so the caller's register 16 is saved as a 128-bit value at sp+32. The 48-byte
    /// frame also holds register 31 at sp+16 and a 12-byte scratch area at sp to sp+11.
    /// </summary>
    public static void sub_003517A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3517A8u, ctx, ram)) return; // handler 0x3517A8
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // Loads a fixed float bit pattern into f0, which is written to offset 68 below.
        ctx->SetS32(1, 1097859072); // lui
        ctx->SetFpuBits(0, ctx->GetU32(1)); // mtc1
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16)); // sq
        // Upper half of a fixed address; the word at that address plus 20136 is read further down.
        ctx->SetS32(3, 5308416); // lui
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31)); // sd
        // Register 4 is reused for call arguments later, so the object pointer is copied into
        // register 16, which callees must preserve.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // addu
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68u, ctx->GetFpuBits(0)); // swc1
        // Register 2 = object+80; the six zero stores through it clear offsets 116 to 136, so
        // offsets 116, 120 and 124 hold zero only until the inputs are written later.
        ctx->SetS32(2, ctx->GetS32(16) + 80); // addiu
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64u, ctx->GetU32(0)); // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72u, ctx->GetU32(0)); // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76u, ctx->GetU32(0)); // sw
        // A second fixed float pattern, written three times into the stack scratch area to form a
        // three-float value.
        ctx->SetS32(1, 1065353216); // lui
        ctx->SetFpuBits(0, ctx->GetU32(1)); // mtc1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 56u, ctx->GetU32(0)); // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 36u, ctx->GetU32(0)); // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 40u, ctx->GetU32(0)); // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 44u, ctx->GetU32(0)); // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 48u, ctx->GetU32(0)); // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 52u, ctx->GetU32(0)); // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0)); // swc1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0)); // swc1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(0)); // swc1
        // Clears offsets 140 to 152; sub_00351928 branches on 140 and 144, so a newly set-up
        // object takes its first path until something writes offset 140.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 140u, ctx->GetU32(0)); // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144u, ctx->GetU32(0)); // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 148u, ctx->GetU32(0)); // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 152u, ctx->GetU32(0)); // sw
        // The ldl/ldr pair at sp+7 and sp loads 8 bytes into register 2 without needing alignment,
        // and sdl/sdr writes them to object+104..111 the same way; the lw/sw pair moves the third
        // word, so the 12 scratch bytes land at offsets 104 to 115.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u); // ldl
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29)); // ldr
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u)); // lw
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 111u); // sdl
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 104u); // sdr
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 112u, ctx->GetU32(4)); // sw
        // The scratch area is zeroed and copied the same way, so offsets 92 to 103 become zero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0)); // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0)); // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0)); // sw
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u); // ldl
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29)); // ldr
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u)); // lw
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 99u); // sdl
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 92u); // sdr
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 100u, ctx->GetU32(4)); // sw
        // Zeroed again and copied to offsets 80 to 91; f0 also picks up the zero at sp+4, making
        // zero the default for the two floats below.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0)); // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0)); // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0)); // sw
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)); // lwc1
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u); // ldl
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29)); // ldr
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u)); // lw
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 87u); // sdl
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 80u); // sdr
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 88u, ctx->GetU32(4)); // sw
        // The inputs are stored only after the clears above, which would otherwise overwrite 116,
        // 120 and 124; registers 5 to 7 are untouched up to here.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 116u, ctx->GetU32(6)); // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 120u, ctx->GetU32(5)); // sw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 124u, ctx->GetU32(7)); // sw
        // Reads a global pointer: if it is zero, or the word at its offset 24 is zero, f1 and f0
        // both stay zero; otherwise they take the floats at its offsets 52 and 56.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20136u)); // lw
        bool _cond2 = ctx->GetU64(3) == ctx->GetU64(0); // beq
        // This mov.s runs whether or not the branch is taken, so f1 holds the zero default before
        // the pointer is checked.
        ctx->SetFpuBits(1, ctx->GetFpuBits(0)); // mov.s
        if (!_cond2) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 24u)); // lw
            if (ctx->GetU64(2) != ctx->GetU64(0)) {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 56u)); // lwc1
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52u)); // lwc1
            }
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 116u)); // lw
        ctx->SetS32(4, 5767168); // lui
        ctx->SetS32(4, ctx->GetS32(4) + 32008); // addiu
        // f1 (offset 52 of the global object, or zero) goes to offset 156 and f0 (offset 56, or
        // zero) to offset 160.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 156u, ctx->GetFpuBits(1)); // swc1
        ctx->SetU64(31, 3479740ul); // ori
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 160u, ctx->GetFpuBits(0)); // swc1
        // First of three calls: register 4 = a fixed address, register 5 = the word at offset 116.
        sub_004128A0(ctx, ram); // jal
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 120u)); // lw
        ctx->SetS32(4, 5832704); // lui
        ctx->SetS32(4, ctx->GetS32(4) + -16576); // addiu
        ctx->SetU64(31, 3479760ul); // ori
        // Stores the first result at offset 72 before the second call overwrites register 2.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72u, ctx->GetU32(2)); // sw
        sub_004128A0(ctx, ram); // jal
        ctx->SetS32(4, 5767168); // lui
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u)); // lw
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64u, ctx->GetU32(2)); // sw
        ctx->SetU64(31, 3479780ul); // ori
        ctx->SetS32(4, ctx->GetS32(4) + 21856); // addiu
        sub_004128A0(ctx, ram); // jal
        // The third result is kept in register 3 as well as stored at 76, so the final check can
        // test it without reloading.
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0)); // addu
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72u)); // lw
        // sub_00356420 gets the object in register 4 only when offsets 72, 64 and 76 are all
        // nonzero; if, say, the second call returns 0, it is skipped and offset 64 stays 0 for
        // sub_00351928 to fill later.
        bool _cond3 = ctx->GetU64(2) == ctx->GetU64(0); // beq
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76u, ctx->GetU32(3)); // sw
        if (!_cond3) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u)); // lw
            bool _cond4 = ctx->GetU64(2) == ctx->GetU64(0); // beq
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0)); // addu
            if (!_cond4) {
                bool _cond5 = ctx->GetU64(3) == ctx->GetU64(0); // beq
                if (!_cond5) {
                    ctx->SetU64(31, 3479824ul); // ori
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu
                    sub_00356420(ctx, ram); // jal
                }
            }
        }
        // Resets register 2 to the object address, because sub_00356420 may have changed it.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0)); // addu
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u)); // ld
        // Restores the caller's register 16 from the full 128-bit value saved on entry.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // lq
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr
    }

    /// <summary>
    /// Updates a structure laid out by sub_003517A8 and returns a status in register 2. When offset
    /// 140 is zero, it fills any of the results at 72, 64 and 76 that are still zero by calling
    /// sub_0040D9C0 with the same fixed address and input word that sub_003517A8 paired with that
    /// offset. Otherwise it processes the input at offset 144.
    /// </summary>
    public static void sub_00351928(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x351928u, ctx, ram)) return; // handler 0x351928
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16)); // sq
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // addu
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 140u)); // lw
        // Each of the three blocks tests one result and, if it is zero, calls sub_0040D9C0 and
        // stores what it returns; each block ends by loading the next offset to test, which fixes
        // the order 72, 64, 76.
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72u)); // lw
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u)); // lw
            } else {
                ctx->SetS32(4, 5767168); // lui
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 116u)); // lw
                ctx->SetU64(31, 3480028ul); // ori
                ctx->SetS32(4, ctx->GetS32(4) + 32008); // addiu
                sub_0040D9C0(ctx, ram); // jal
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72u, ctx->GetU32(2)); // sw
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u)); // lw
            }
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76u)); // lw
            } else {
                ctx->SetS32(4, 5832704); // lui
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 120u)); // lw
                ctx->SetU64(31, 3480060ul); // ori
                ctx->SetS32(4, ctx->GetS32(4) + -16576); // addiu
                sub_0040D9C0(ctx, ram); // jal
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64u, ctx->GetU32(2)); // sw
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76u)); // lw
            }
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72u)); // lw
            } else {
                ctx->SetS32(4, 5767168); // lui
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u)); // lw
                ctx->SetU64(31, 3480092ul); // ori
                ctx->SetS32(4, ctx->GetS32(4) + 21856); // addiu
                sub_0040D9C0(ctx, ram); // jal
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76u, ctx->GetU32(2)); // sw
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72u)); // lw
            }
            // Returns 0 if any of the three results is still zero; only when all are nonzero is
            // sub_00356420 called with the object, and register 2 then holds whatever that call
            // leaves.
            bool _cond11 = ctx->GetU64(2) == ctx->GetU64(0); // beq
            // Runs whether or not the branch is taken, setting the zero result that the nonzero
            // path then replaces by loading offset 64.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // or
            if (!_cond11) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u)); // lw
                bool _cond12 = ctx->GetU64(2) == ctx->GetU64(0); // beq
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // or
                if (!_cond12) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76u)); // lw
                    if (ctx->GetU64(2) == ctx->GetU64(0)) {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // or
                    } else {
                        ctx->SetU64(31, 3480148ul); // ori
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu
                        sub_00356420(ctx, ram); // jal
                    }
                }
            }
        } else {
            // With offset 144 zero there is nothing to process, and the status is 1.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u)); // lw
            bool _cond6 = ctx->GetU64(5) == ctx->GetU64(0); // beq
            ctx->SetS32(4, 5767168); // lui
            if (_cond6) {
                ctx->SetS32(2, 1); // addiu
            } else {
                ctx->SetU64(31, 3479896ul); // ori
                ctx->SetS32(4, ctx->GetS32(4) + 21856); // addiu
                // Looks up the word at 144 with the same fixed address used for offset 124 and
                // stores the result at 148; a zero result gives status 0 and leaves 144 set.
                sub_0040D9C0(ctx, ram); // jal
                bool _cond7 = ctx->GetU64(2) == ctx->GetU64(0); // beq
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 148u, ctx->GetU32(2)); // sw
                if (_cond7) {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // or
                } else {
                    // Calls sub_003F19B0 with register 4 = the word at 140 plus 704, registers 5
                    // to 8 = 1, the word at 144, 2 and 0, and f12 = the float at 152.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 140u)); // lw
                    ctx->SetS32(5, 1); // addiu
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u)); // lw
                    ctx->SetS32(7, 2); // addiu
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 152u)); // lwc1
                    ctx->SetS32(4, ctx->GetS32(4) + 704); // addiu
                    ctx->SetU64(31, 3479936ul); // ori
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); // or
                    sub_003F19B0(ctx, ram); // jal
                    // If offset 76 holds a result, it is passed to sub_004525B8 and 76 is cleared
                    // before the new result is installed.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76u)); // lw
                    bool _cond8 = ctx->GetU64(4) == ctx->GetU64(0); // beq
                    if (_cond8) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u)); // lw
                    } else {
                        ctx->SetU64(31, 3479956ul); // ori
                        sub_004525B8(ctx, ram); // jal
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76u, ctx->GetU32(0)); // sw
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u)); // lw
                    }
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu
                    // Moves the new pair into place and clears the slots it came from; for
                    // example, with 144 = K and 148 = H, this gives 124 = K and 76 = H, and 144
                    // and 148 become 0.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u)); // lw
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 148u, ctx->GetU32(0)); // sw
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144u, ctx->GetU32(0)); // sw
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 124u, ctx->GetU32(2)); // sw
                    ctx->SetU64(31, 3479996ul); // ori
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76u, ctx->GetU32(3)); // sw
                    // sub_003564D8 gets the object in register 4, and status 1 is returned
                    // whatever that call leaves in register 2.
                    sub_003564D8(ctx, ram); // jal
                    ctx->SetS32(2, 1); // addiu
                }
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // lq
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr
    }
}

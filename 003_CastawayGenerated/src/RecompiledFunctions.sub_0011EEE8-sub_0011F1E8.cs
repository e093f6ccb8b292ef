/*
 * Both larger routines here work on a CPU register file (ctx) and emulated memory (ram). Register
 * 4 brings in an object pointer that each keeps in register 16, register 29 is the stack pointer
 * and register 31 the return address, and each saves the registers it reuses in its frame and
 * restores them before RuntimeDispatcher.OnReturn. sub_0011EEE8 checks fields of the object, may
 * rewrite a state word at +436, turns that state and a flag bit into a numeric code, resolves it
 * through sub_001210E8 and sub_001C0238, and feeds the results into a chain of calls that ends
 * with field updates. sub_0011F1E8 picks a handler from the word at +348 and records a code at
 * +196, and sub_0011F1E0 drops 112 bytes of stack before continuing into it.
 */
#nullable enable
using Castaway.Core;

#pragma warning disable CS0219, CS0414
namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // func_0011EEE8 (0x0011EEE8..0x0011F1E0)
    public static void sub_0011EEE8(CpuContext* ctx, byte* ram)
    {
        // 1175272 is this routine's own start 0x0011EEE8 in decimal; when the dispatcher reports
        // true the routine returns before building a frame.
        if (RuntimeDispatcher.CheckEntry(1175272u, ctx, ram)) return;
        // The 112-byte frame holds the return address at +16, vector registers 19, 18, 17 and 16
        // at +32, +48, +64 and +80, and FPU register 20 at +96, while +0 and +4 serve as output
        // slots for sub_001C0238.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        // Adding register 0, the hard-wired zero, makes this a plain copy: register 16 keeps the
        // object pointer for the rest of the routine.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(20));
        // A zero word at +1648 skips straight to the final test with register 19 still 0, so the
        // routine does no work.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1648u));
        // Register 19 starts at 0 and is set to 1 only on the paths that rewrite the state at
        // +436; the test at L_0011EFE0 runs the main body only when it equals 1.
        bool _cond_0011EF1C = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0)); // delay slot (always runs)
        if (!_cond_0011EF1C)
        {
            // A nonzero byte at +1637 also leaves register 19 at 0, so nothing is done.
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 1637u));
            var _take_110_61 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 1);
            if (_take_110_61) goto L_0011EFE0;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
            // The halfword at +1508 of the record whose pointer sits at +144 picks which rule
            // applies to the state word at +436.
            ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 1508u));
            var _take_127_41 = !(ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 436u));
            if (!_take_127_41) {
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                // Unsigned test of state-1 below 2: state 1 gives 0 and state 2 gives 1, so both
                // skip; state 0 gives -1, which sign-extends to the largest unsigned value and
                // fails the test, as does state 3.
                ctx->SetU64(2, ctx->GetU64(2) < 2ul ? 1ul : 0u);
                var _take_140_33 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 1);
                if (_take_140_33) goto L_0011EFE0;
                ctx->SetS32(19, 1);
                const bool _tramp_145_9 = true;
                // Register 2 was set to 1 just above, so the state becomes 1 before the main body
                // runs.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 436u, ctx->GetU32(2));
                if (_tramp_145_9) goto L_0011EFE0;
            }
            // With a nonzero halfword, a state of 0 skips the work; any other state is reset to 0
            // and the main body runs.
            var _take_128_49 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (_take_128_49) goto L_0011EFE0;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 436u, ctx->GetU32(0));
            ctx->SetS32(19, 1);
        }
        ctx->SetS32(2, 1);
    // Register 2 is 1 on every path into this label, so the branch depends only on register 19.
    L_0011EFE0:
        if (!(ctx->GetU64(19) == ctx->GetU64(2)))
        {
            // The skip path restores only register 16 here and shares the remaining restores
            // below.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        }
        else
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        // The word at +0 points to a table: its signed halfword at +472 is added to the object
        // pointer to form the first argument, and its word at +476 is the call target.
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 472u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 476u));
        var _cp2_0011F094_C_136_30 = ctx->GetU32(3);
        ctx->SetU64(31, 0x0011EF7Cu);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_cp2_0011F094_C_136_30, ctx, ram);
        // The state at +436 is read again after the indirect call and drives the choice of code in
        // register 5.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 436u));
        // Registers 17 and 18 hold the addresses sp+0 and sp+4, passed later as the last two
        // arguments of sub_001C0238; the slot at sp+4 is zeroed first.
        ctx->SetU64(17, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(18, ctx->GetS32(29) + 4);
        ctx->SetS32(2, 3);
        var _take_178_49 = !(ctx->GetU64(3) == ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        if (!_take_178_49) {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
            // The flag is 0 when this halfword is zero; otherwise it is bit 2 of the halfword at
            // +192 in the record pointed to by +1424, e.g. 0x0004 gives 1 and 0x0003 gives 0.
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 1376u));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1424u));
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192u));
                ctx->SetS32(2, (int)ctx->GetU32(2) >> 2);
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            }
            var _take_187_57 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // State 3 uses code 74 with the flag set, taking a single resolve, and code 18 with it
            // clear, taking the path that can fall back to code 20.
            if (!_take_187_57)
            {
                const bool _tramp_193_25 = true;
                ctx->SetS32(5, 74);
                if (_tramp_193_25) goto body_0011F140;
            }
            const bool _tramp_189_21 = true;
            ctx->SetS32(5, 18);
            if (_tramp_189_21) goto L_0011F140;
        }
        ctx->SetS32(2, 4);
        // State 4 uses code 74 with the flag set and code 59 with it clear, the latter through
        // L_0011F114 with the fallback.
        if (ctx->GetU64(3) == ctx->GetU64(2))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 1376u));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1424u));
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192u));
                ctx->SetS32(2, (int)ctx->GetU32(2) >> 2);
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            }
            var _take_214_57 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            if (_take_214_57)
            {
                goto L_0011F114;
            }
            const bool _tramp_220_21 = true;
            ctx->SetS32(5, 74);
            if (_tramp_220_21) goto body_0011F140;
        }
        // States 1, 9 and 2 share the block below and use code 73 with the flag set or 21 with it
        // clear; any other state goes to L_0011F0D0.
        var _take_230_49 = ctx->GetU64(3) == ctx->GetU64(19);
        ctx->SetS32(2, 9);
        if (!_take_230_49)
        {
            var _take_231_49 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, 2);
            if (!_take_231_49)
            {
                var _take_232_61 = ctx->GetU64(3) == ctx->GetU64(2);
                if (!_take_232_61)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
                    goto L_0011F0D0;
                }
            }
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 1376u));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1424u));
            ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192u));
            ctx->SetS32(2, (int)ctx->GetU32(2) >> 2);
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        }
        var _take_235_57 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (!_take_235_57)
        {
            const bool _tramp_241_25 = true;
            ctx->SetS32(5, 73);
            if (_tramp_241_25) goto body_0011F140;
        }
        const bool _tramp_237_21 = true;
        ctx->SetS32(5, 21);
        if (_tramp_237_21) goto body_0011F140;
    // Register 3 already holds the pointer loaded from +144 just before the jump here.
    L_0011F0D0:
        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 1376u));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1424u));
            ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192u));
            ctx->SetS32(2, (int)ctx->GetU32(2) >> 2);
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        }
        var _take_249_57 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (!_take_249_57)
        {
            const bool _tramp_255_25 = true;
            ctx->SetS32(5, 74);
            if (_tramp_255_25) goto body_0011F140;
        }
        // With the flag clear, the byte at +1637 chooses the code: 5 gives 18 and 9 gives 59, both
        // able to fall back, and any other value gives 20 through L_0011F158.
        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 1637u));
        ctx->SetS32(2, 5);
        var _take_260_49 = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(2, 9);
        if (!_take_260_49)
        {
            var _take_261_61 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            if (_take_261_61)
            {
                goto L_0011F114;
            }
            goto L_0011F158;
        }
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        const bool _tramp_264_25 = true;
        ctx->SetS32(5, 18);
        if (_tramp_264_25) goto L_0011F140;
    L_0011F114:
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(5, 59);
    // Register 5 holds the code and register 4 the object; the result of sub_001210E8 becomes the
    // second argument of sub_001C0238, together with the word at +144 and the two stack slot
    // addresses.
    L_0011F140:
        ctx->SetU64(31, 0x0011F0C0u);
        sub_001210E8(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0011F0D4u);
        ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
        sub_001C0238(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
        // The comparison address is built from two constants and passed with the first word of the
        // record whose pointer sub_001C0238 left at sp+0.
        ctx->SetS32(4, 5767168);
        ctx->SetS32(4, ctx->GetS32(4) + 21856);
        ctx->SetU64(31, 0x0011F0E8u);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u));
        sub_0040D9C0(ctx, ram);
        // A nonzero result from sub_0040D9C0 keeps this resolve; zero repeats the resolve once
        // with code 20 in the block below.
        var _take_284_49 = ctx->GetU64(2) == ctx->GetU64(0);
        if (!_take_284_49)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
            const bool _tramp_286_25 = true;
            if (_tramp_286_25) goto L_0011F168;
        }
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(5, 20);
    // Resolves the code in register 5 once, with no check of the result, then joins the shared
    // tail.
    body_0011F140:
        ctx->SetU64(31, 0x0011F100u);
        sub_001210E8(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0011F114u);
        ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
        sub_001C0238(ctx, ram);
        const bool _tramp_300_25 = true;
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
        if (_tramp_300_25) goto L_0011F168;
    // Resolves code 20 directly, without the check used on the fallback path.
    L_0011F158:
        ctx->SetU64(31, 0x0011F124u);
        ctx->SetS32(5, 20);
        sub_001210E8(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0011F138u);
        ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
        sub_001C0238(ctx, ram);
        const bool _tramp_313_25 = true;
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
        if (_tramp_313_25) goto L_0011F168;
    // The word at +148 plus 924 is the first argument to sub_003F3790, sub_003F19B0 and
    // sub_003F3940 alike; 131072 goes as the second argument to the first and last.
    L_0011F168:
        ctx->SetS32(5, 131072);
        ctx->SetU64(31, 0x0011F148u);
        ctx->SetS32(4, ctx->GetS32(4) + 924);
        sub_003F3790(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(2, 4849664);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
        // The float result of sub_003F3790 is kept in FPU register 20, which the epilogue
        // restores, and is handed back as argument f12 to sub_003F3940.
        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
        var _cfc2_0011F1F4_112 = Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u);
        ctx->SetS32(6, (int)_cfc2_0011F1F4_112);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        // Loads float bits from a fixed address built from 4849664 plus 30892 into f12 for
        // sub_003F19B0.
        var _cfc2_0011F1FC_116 = Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 30892u);
        ctx->SetFpuBits(12, _cfc2_0011F1FC_116);
        ctx->SetS32(7, 2);
        ctx->SetS32(4, ctx->GetS32(4) + 924);
        ctx->SetU64(31, 0x0011F174u);
        ctx->SetS32(5, 2);
        sub_003F19B0(ctx, ram);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        // sub_00120F60 receives the object, the result of sub_003F19B0 and the word sub_001C0238
        // left at sp+4.
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0011F184u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00120F60(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        ctx->SetS32(5, 131072);
        ctx->SetS32(6, 1);
        ctx->SetU64(31, 0x0011F19Cu);
        ctx->SetS32(4, ctx->GetS32(4) + 924);
        sub_003F3940(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
        ctx->SetS32(3, 65536);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
        // Sets bit 16 of the word at +1708 and keeps its other bits, e.g. 0x3 becomes 0x10003; it
        // also clears +372 and +380 and stores the pointer from sp+0 at +384.
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 372u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 384u, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 380u, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        }
        // Both the skip path and the full path restore the remaining saved registers here.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        // Control returns through the dispatcher using the return address restored from sp+16.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // func_0011F1E0 (0x0011F1E0..0x0011F1E8)
    public static void sub_0011F1E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1176032u, ctx, ram)) return;
        // Releases 112 bytes of stack and continues in sub_0011F1E8, which returns through its own
        // OnReturn using register 31 as this routine received it.
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        sub_0011F1E8(ctx, ram); // tail j
    }

    // func_0011F1E8 (0x0011F1E8..0x0011F298)
    public static void sub_0011F1E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1176040u, ctx, ram)) return;
        // The 32-byte frame holds the return address at +0 and register 16 at +16.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(2, 12);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // On every call the float bits at +200 are copied to +204 before any branching.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 348u));
        // The word at +348 selects the handler: 12 or 9 call sub_0010AAC8, 14 takes the check
        // chain at L_0011F270, and any other value only syncs +196.
        bool _cond_0011F214 = ctx->GetU64(3) == ctx->GetU64(2);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 204u, ctx->GetFpuBits(0));
        if (!_cond_0011F214)
        {
            ctx->SetS32(2, 9);
            var _take_239_61 = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetS32(2, 14);
            if (_take_239_61) {
                goto L_0011F270;
            }
        }
        ctx->SetU64(31, 0x0011F220u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0010AAC8(ctx, ram);
        const bool _tramp_256_25 = true;
        // Register 2 is set after the call, so +196 becomes 9 whatever sub_0010AAC8 returns.
        ctx->SetS32(2, 9);
        if (_tramp_256_25) goto L_0011F290;
    L_0011F270:
        var _take_252_53 = !(ctx->GetU64(3) == ctx->GetU64(2));
        if (_take_252_53)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u));
        }
        else
        {
            ctx->SetU64(31, 0x0011F238u);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
            // If sub_001DD860, given the word at +144, returns nonzero, or else sub_00120A60 does,
            // sub_0011F618 runs and 13 is recorded; if both return zero the sync below runs.
            sub_001DD860(ctx, ram);
            var _take_252_61 = ctx->GetU64(2) == ctx->GetU64(0);
            if (_take_252_61)
            {
                ctx->SetU64(31, 0x0011F248u);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00120A60(ctx, ram);
                var _take_263_61 = ctx->GetU64(2) == ctx->GetU64(0);
                if (_take_263_61)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u));
                    const bool _tramp_272_17 = true;
                    if (_tramp_272_17) goto L_0011F2F8;
                }
            }
            ctx->SetU64(31, 0x0011F258u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0011F618(ctx, ram);
            const bool _tramp_270_17 = true;
            ctx->SetS32(2, 13);
            if (_tramp_270_17) goto L_0011F290;
        }
    L_0011F2F8:
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 348u));
        bool _cond_0011F2FC = ctx->GetU64(2) == ctx->GetU64(5);
        if (_cond_0011F2FC)
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            const bool _tramp_284_17 = true;
            if (_tramp_284_17) goto L_0011F2A8;
        }
        ctx->SetU64(31, 0x0011F274u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0010AD18(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 348u));
    L_0011F290:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 196u, ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
    L_0011F2A8:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
#pragma warning restore CS0219, CS0414

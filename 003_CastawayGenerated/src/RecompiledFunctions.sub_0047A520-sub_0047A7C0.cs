/*
 * Provides helpers that share one register context and emulated memory. Two helpers append a
 * 64-bit register value through a cursor word addressed by A0 and advance that cursor. Three query
 * routines each call sub_0035CA08 with a code, call sub_00485C18 to fill a buffer at 0x4A0000 -
 * 10816, read the result back from that buffer and call sub_00482580; sub_0047A608 wraps one of
 * them. The last routine rounds an IEEE 754 double up to an integer. Every method first asks
 * RuntimeDispatcher.CheckEntry about its own address and returns at once on true. Calls work only
 * because Ra is loaded with the resume address beforehand, and the bodies end by passing Ra to
 * RuntimeDispatcher.OnReturn.
 */
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Appends the 64-bit value in A1 to a buffer as two 32-bit words, low half first, at the
    /// address held in the word at A0. It then stores that address plus 8 back at A0. Example: A1 =
    /// 0x00000001_00000002 with cursor 0x1000 writes 2 at 0x1000 and 1 at 0x1004, then leaves
    /// 0x1008 at A0. The cursor is only read and rewritten, never checked against a limit.
    /// </summary>
    public static unsafe void sub_0047A520(global::Castaway.Core.CpuContext* ctx, byte* ram)
    {
        // 4695328 is 0x47A520, this method's own address; when CheckEntry returns true the whole
        // body is skipped.
        if (global::Castaway.Core.RuntimeDispatcher.CheckEntry(4695328u, ctx, ram)) return;
        // 0047A520: ld $v0, 0 ($a0)
        ctx->SetS32(N.V0, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(N.A0) + 0));
        // 0047A524: dsll32 $v1, $a1, 0
        ctx->SetU64(N.V1, ctx->GetU64(N.A1) << 32);
        // 0047A528: dsra32 $v1, $v1, 0
        ctx->SetU64(N.V1, (ulong)(ctx->GetS64(N.V1) >> 32));
        // 0047A52C: dsra32 $a1, $a1, 0
        ctx->SetU64(N.A1, (ulong)(ctx->GetS64(N.A1) >> 32));
        // 0047A530: sw $v1, 0 ($v0)
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(N.V0) + 0, (uint)(ctx->GetU32(N.V1)));
        // 0047A534: addi $v0, $v0, 4
        ctx->SetS32(N.V0, ctx->GetS32(N.V0) + 4);
        // 0047A538: addi $v1, $v0, 4
        ctx->SetS32(N.V1, ctx->GetS32(N.V0) + 4);
        // 0047A53C: sw $a1, 0 ($v0)
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(N.V0) + 0, (uint)(ctx->GetU32(N.A1)));
        // 0047A540: sw $v1, 0 ($a0)
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(N.A0) + 0, (uint)(ctx->GetU32(N.V1)));
        // 0047A544: jr $ra
        global::Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(N.Ra));
    }

    /// <summary>
    /// Appends a 16-byte record through the cursor word at A0: first the full 64-bit A2, then the
    /// zero-extended low word of A1. It then stores cursor + 16 back at A0.
    /// </summary>
    public static unsafe void sub_0047A548(global::Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (global::Castaway.Core.RuntimeDispatcher.CheckEntry(4695368u, ctx, ram)) return;
        // 0047A548: ld $v0, 0 ($a0)
        ctx->SetS32(N.V0, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(N.A0) + 0));
        // 0047A54C: dsll32 $a1, $a1, 0
        ctx->SetU64(N.A1, ctx->GetU64(N.A1) << 32);
        // Shifting left and then logically right by 32 keeps the low 32 bits zero-extended. For
        // example, A1 = 0xFFFFFFFF_80000000 becomes 0x00000000_80000000, so the second doubleword
        // carries no sign bits.
        ctx->SetU64(N.A1, ctx->GetU64(N.A1) >> 32);
        // 0047A554: sd $a2, 0 ($v0)
        global::Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(N.V0) + 0, ctx->GetU64(N.A2));
        // 0047A558: addi $v0, $v0, 8
        ctx->SetS32(N.V0, ctx->GetS32(N.V0) + 8);
        // 0047A55C: sd $a1, 0 ($v0)
        global::Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(N.V0) + 0, ctx->GetU64(N.A1));
        // 0047A560: addi $v0, $v0, 8
        ctx->SetS32(N.V0, ctx->GetS32(N.V0) + 8);
        // 0047A564: sw $v0, 0 ($a0)
        global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(N.A0) + 0, (uint)(ctx->GetU32(N.V0)));
        // 0047A568: jr $ra
        global::Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(N.Ra));
    }

    /// <summary>
    /// Calls sub_0035CA08 with 1 and returns -1 if that call gives zero. Otherwise it calls
    /// sub_00485C18 with A1 = 3, T2 = 4, the buffer 0x4A0000 - 10816 in T1 and zero in the rest. A
    /// negative result returns -1; otherwise the word read back from the buffer is returned. Both
    /// of these paths call sub_00482580 with the word at 0x4A0000 - 15380, so it runs once after
    /// every nonzero sub_0035CA08 result.
    /// </summary>
    public static unsafe void sub_0047A570(global::Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (global::Castaway.Core.RuntimeDispatcher.CheckEntry(4695408u, ctx, ram)) return;
        // Opens a 48-byte frame. Ra and S0 are spilled because S0 carries the buffer address and
        // then the result across the calls.
        ctx->SetS32(N.Sp, ctx->GetS32(N.Sp) + -48);
        ctx->SetS32(N.A0, 1);
        global::Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(N.Sp) + 32u, ctx->GetU64(N.Ra));
        // 4695428 is 0x47A584, the address after this call site; callees hand Ra to OnReturn, so
        // it must be set before each call.
        ctx->SetU64(N.Ra, 4695428ul);
        global::Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(N.Sp) + 16u, ctx->GetU64(N.S0));
        sub_0035CA08(ctx, ram);
        // The zero test is taken before V0 is reused for the 0x4A0000 base (4849664), which the
        // else branch needs to form both global addresses.
        bool isZero = ctx->GetU64(N.V0) == ctx->GetU64(N.Zero);
        ctx->SetS32(N.V0, 4849664);
        if (isZero)
        {
            ctx->SetS32(N.V0, -1);
        }
        else
        {
            ctx->SetS32(N.A0, 4849664);
            ctx->SetS32(N.S0, ctx->GetS32(N.V0) + -10816);
            ctx->SetS32(N.A0, ctx->GetS32(N.A0) + -8384);
            // A zero word goes to sp+0, the bottom of this frame, just before the call, alongside
            // the zeroed A2, A3, T0 and T3.
            global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(N.Sp) + 0, (uint)(ctx->GetU32(N.Zero)));
            ctx->SetS32(N.A1, 3);
            ctx->SetU64(N.A2, ctx->GetU64(N.Zero) + ctx->GetU64(N.Zero));
            ctx->SetU64(N.A3, ctx->GetU64(N.Zero) + ctx->GetU64(N.Zero));
            ctx->SetU64(N.T0, ctx->GetU64(N.Zero) + ctx->GetU64(N.Zero));
            ctx->SetU64(N.T1, ctx->GetU64(N.S0) + ctx->GetU64(N.Zero));
            ctx->SetS32(N.T2, 4);
            ctx->SetU64(N.Ra, 4695492ul);
            ctx->SetU64(N.T3, ctx->GetU64(N.Zero) + ctx->GetU64(N.Zero));
            // jal 0x485c18
            sub_00485C18(ctx, ram);
            // Only a negative 64-bit result counts as failure; zero and positive values take the
            // read-back branch.
            bool succeeded = ctx->GetS64(N.V0) >= 0L;
            ctx->SetS32(N.V1, 4849664);
            if (!succeeded)
            {
                ctx->SetS32(N.V0, 4849664);
                ctx->SetU64(N.Ra, 4695512ul);
                // Adding 4294951916u to the 32-bit base wraps around to 0x4A0000 - 15380; the word
                // stored there is the only argument sub_00482580 receives.
                ctx->SetS32(N.A0, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(N.V0) + 4294951916u));
                // jal 0x482580
                sub_00482580(ctx, ram);
                ctx->SetS32(N.V0, -1);
            }
            else
            {
                // 536870912 is 0x20000000, so bit 29 is ORed into the buffer address and the
                // result word is read through that address instead of the plain one.
                ctx->SetS32(N.V0, 536870912);
                ctx->SetU64(N.V0, ctx->GetU64(N.S0) | ctx->GetU64(N.V0));
                ctx->SetS32(N.A0, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(N.V1) + 4294951916u));
                ctx->SetU64(N.Ra, 4695540ul);
                // The result is read before sub_00482580 runs and is kept in S0, which is restored
                // only after V0 takes its value, so it survives the call.
                ctx->SetS32(N.S0, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(N.V0) + 0));
                // jal 0x482580
                sub_00482580(ctx, ram);
                ctx->SetU64(N.V0, ctx->GetU64(N.S0) + ctx->GetU64(N.Zero));
            }
        }
        ctx->SetU64(N.Ra, global::Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(N.Sp) + 32u));
        ctx->SetU64(N.S0, global::Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(N.Sp) + 16u));
        ctx->SetS32(N.Sp, ctx->GetS32(N.Sp) + 48);
        global::Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(N.Ra));
    }

    /// <summary>
    /// Calls sub_0047A570 and turns its -1 into 0. NOR with zero gives ~V0, which is zero only when
    /// V0 is all ones, and movz then clears V0. Any other value passes through unchanged. A buffer
    /// word of 0xFFFFFFFF, set through the same SetS32 as the -1, also comes back as 0.
    /// </summary>
    public static unsafe void sub_0047A608(global::Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (global::Castaway.Core.RuntimeDispatcher.CheckEntry(4695560u, ctx, ram)) return;
        // 0047A608: addi $sp, $sp, -16
        ctx->SetS32(N.Sp, ctx->GetS32(N.Sp) + -16);
        // 0047A60C: sd $ra, 0 ($sp)
        global::Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(N.Sp) + 0, ctx->GetU64(N.Ra));
        // 4695576 is 0x47A618, the slot after the call.
        ctx->SetU64(N.Ra, 4695576ul);
        // 0047A614: jal 0x47a570
        sub_0047A570(ctx, ram);
        // 0047A618: nop
        // 0047A61C: nor $v1, $zero, $v0
        ctx->SetU64(N.V1, ~(ctx->GetU64(N.Zero) | ctx->GetU64(N.V0)));
        // 0047A620: ld $ra, 0 ($sp)
        ctx->SetU64(N.Ra, global::Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(N.Sp) + 0));
        // 0047A624: movz $v0, $zero, $v1
        if (ctx->GetU64(N.V1) == 0ul) ctx->SetU64(N.V0, ctx->GetU64(N.Zero));
        // 0047A628: addi $sp, $sp, 16
        ctx->SetS32(N.Sp, ctx->GetS32(N.Sp) + 16);
        // 0047A62C: jr $ra
        global::Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(N.Ra));
    }

    /// <summary>
    /// Works like sub_0047A570 but with code 33 and 8 in T2. On success it stores the second buffer
    /// word at the address passed in A0 and returns the first word. If either check fails it
    /// returns 0 and writes nothing through A0.
    /// </summary>
    public static unsafe void sub_0047A630(global::Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (global::Castaway.Core.RuntimeDispatcher.CheckEntry(4695600u, ctx, ram)) return;
        ctx->SetS32(N.Sp, ctx->GetS32(N.Sp) + -64);
        global::Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(N.Sp) + 32u, ctx->GetU64(N.S1));
        // The output pointer moves to S1 because A0 is reused for call arguments; S1 is spilled
        // first so the caller's value comes back at the end.
        ctx->SetU64(N.S1, ctx->GetU64(N.A0) + ctx->GetU64(N.Zero));
        global::Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(N.Sp) + 48u, ctx->GetU64(N.Ra));
        global::Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(N.Sp) + 16u, ctx->GetU64(N.S0));
        ctx->SetU64(N.Ra, 4695628ul);
        ctx->SetS32(N.A0, 33);
        sub_0035CA08(ctx, ram);
        bool isZero = ctx->GetU64(N.V0) == ctx->GetU64(N.Zero);
        ctx->SetS32(N.V0, 4849664);
        if (isZero)
        {
            ctx->SetU64(N.V0, ctx->GetU64(N.Zero) + ctx->GetU64(N.Zero));
        }
        else
        {
            ctx->SetS32(N.A0, 4849664);
            ctx->SetS32(N.S0, ctx->GetS32(N.V0) + -10816);
            ctx->SetS32(N.A0, ctx->GetS32(N.A0) + -8384);
            global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(N.Sp) + 0, (uint)(ctx->GetU32(N.Zero)));
            ctx->SetS32(N.A1, 33);
            ctx->SetU64(N.A2, ctx->GetU64(N.Zero) + ctx->GetU64(N.Zero));
            ctx->SetU64(N.A3, ctx->GetU64(N.Zero) + ctx->GetU64(N.Zero));
            ctx->SetU64(N.T0, ctx->GetU64(N.Zero) + ctx->GetU64(N.Zero));
            ctx->SetU64(N.T1, ctx->GetU64(N.S0) + ctx->GetU64(N.Zero));
            ctx->SetS32(N.T2, 8);
            ctx->SetU64(N.Ra, 4695692ul);
            ctx->SetU64(N.T3, ctx->GetU64(N.Zero) + ctx->GetU64(N.Zero));
            // jal 0x485c18
            sub_00485C18(ctx, ram);
            bool succeeded = ctx->GetS64(N.V0) >= 0L;
            // V1 = 0x20000000 is set before the branch and used only on success, where it is ORed
            // into both buffer addresses.
            ctx->SetS32(N.V1, 536870912);
            if (!succeeded)
            {
                ctx->SetS32(N.V0, 4849664);
                ctx->SetU64(N.Ra, 4695712ul);
                ctx->SetS32(N.A0, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(N.V0) + 4294951916u));
                // jal 0x482580
                sub_00482580(ctx, ram);
                ctx->SetU64(N.V0, ctx->GetU64(N.Zero) + ctx->GetU64(N.Zero));
            }
            else
            {
                // The word at buffer+4 is read and written through the saved pointer before
                // sub_00482580 runs; the word at buffer+0 goes to S0 to be returned.
                ctx->SetS32(N.V0, ctx->GetS32(N.S0) + 4);
                ctx->SetU64(N.V0, ctx->GetU64(N.V0) | ctx->GetU64(N.V1));
                ctx->SetS32(N.A1, 4849664);
                ctx->SetS32(N.A0, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(N.V0) + 0));
                ctx->SetU64(N.V1, ctx->GetU64(N.S0) | ctx->GetU64(N.V1));
                global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(N.S1) + 0, (uint)(ctx->GetU32(N.A0)));
                // A1 holds 0x4A0000 here, so with the wrapping offset this again reads the word at
                // 0x4A0000 - 15380.
                ctx->SetS32(N.A0, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(N.A1) + 4294951916u));
                ctx->SetU64(N.Ra, 4695756ul);
                ctx->SetS32(N.S0, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(N.V1) + 0));
                // jal 0x482580
                sub_00482580(ctx, ram);
                ctx->SetU64(N.V0, ctx->GetU64(N.S0) + ctx->GetU64(N.Zero));
            }
        }
        ctx->SetU64(N.Ra, global::Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(N.Sp) + 48u));
        ctx->SetU64(N.S1, global::Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(N.Sp) + 32u));
        ctx->SetU64(N.S0, global::Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(N.Sp) + 16u));
        ctx->SetS32(N.Sp, ctx->GetS32(N.Sp) + 64);
        global::Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(N.Ra));
    }

    /// <summary>
    /// Takes a 32-bit value in A0 and stores it at 0x4A0000 - 9728, then calls sub_00485340 on that
    /// address with 4. Next it calls sub_00485C18 with A3 pointing at the stored value and with A1,
    /// T0 and T2 loaded from the words at 0x4A0000 + 19688, +19692 and +19696. The gate (code 34),
    /// the buffer read-back and the sub_00482580 call match sub_0047A570, except that both failures
    /// return 0.
    /// </summary>
    public static unsafe void sub_0047A6E8(global::Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (global::Castaway.Core.RuntimeDispatcher.CheckEntry(4695784u, ctx, ram)) return;
        ctx->SetS32(N.Sp, ctx->GetS32(N.Sp) + -80);
        global::Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(N.Sp) + 32u, ctx->GetU64(N.S1));
        global::Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(N.Sp) + 16u, ctx->GetU64(N.S0));
        ctx->SetS32(N.S1, 4849664);
        global::Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(N.Sp) + 48u, ctx->GetU64(N.S2));
        ctx->SetU64(N.S0, ctx->GetU64(N.A0) + ctx->GetU64(N.Zero));
        global::Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(N.Sp) + 64u, ctx->GetU64(N.Ra));
        // S2 is the slot for the argument. S1 keeps the 0x4A0000 base so the store below reaches
        // the same slot through a wrapping offset.
        ctx->SetS32(N.S2, ctx->GetS32(N.S1) + -9728);
        ctx->SetU64(N.Ra, 4695824ul);
        ctx->SetS32(N.A0, 34);
        sub_0035CA08(ctx, ram);
        // If sub_0035CA08 returns zero, nothing is stored and 0 is returned.
        if (ctx->GetU64(N.V0) == ctx->GetU64(N.Zero))
        {
            ctx->SetU64(N.V0, ctx->GetU64(N.Zero) + ctx->GetU64(N.Zero));
        }
        else
        {
            // 4294957568u wraps to -9728, so this writes the argument to the address held in S2.
            global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(N.S1) + 4294957568u, (uint)(ctx->GetU32(N.S0)));
            ctx->SetU64(N.A0, ctx->GetU64(N.S2) + ctx->GetU64(N.Zero));
            ctx->SetU64(N.Ra, 4695852ul);
            // 4 matches the size of the word just written; this call comes after the store and
            // before the address is handed on as A3.
            ctx->SetS32(N.A1, 4);
            // jal 0x485340
            sub_00485340(ctx, ram);
            ctx->SetS32(N.A0, 4849664);
            ctx->SetS32(N.A2, 4849664);
            ctx->SetS32(N.V1, 4849664);
            ctx->SetS32(N.V0, 4849664);
            ctx->SetS32(N.T0, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(N.A0) + 19692u));
            // S0 is reused for the buffer address; the argument it held has already been stored at
            // S2.
            ctx->SetS32(N.S0, ctx->GetS32(N.V0) + -10816);
            ctx->SetS32(N.A0, 4849664);
            ctx->SetS32(N.T2, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(N.A2) + 19696u));
            // Unlike the other two callers, A1 and T2 come from memory rather than constants, so
            // they take whatever was last stored in those words.
            ctx->SetS32(N.A1, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(N.V1) + 19688u));
            ctx->SetS32(N.A0, ctx->GetS32(N.A0) + -8384);
            ctx->SetU64(N.A3, ctx->GetU64(N.S2) + ctx->GetU64(N.Zero));
            global::Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(N.Sp) + 0, (uint)(ctx->GetU32(N.Zero)));
            ctx->SetU64(N.A2, ctx->GetU64(N.Zero) + ctx->GetU64(N.Zero));
            ctx->SetU64(N.T1, ctx->GetU64(N.S0) + ctx->GetU64(N.Zero));
            ctx->SetU64(N.Ra, 4695916ul);
            ctx->SetU64(N.T3, ctx->GetU64(N.Zero) + ctx->GetU64(N.Zero));
            // jal 0x485c18
            sub_00485C18(ctx, ram);
            bool succeeded = ctx->GetS64(N.V0) >= 0L;
            ctx->SetS32(N.V1, 4849664);
            if (!succeeded)
            {
                ctx->SetS32(N.V0, 4849664);
                ctx->SetU64(N.Ra, 4695936ul);
                ctx->SetS32(N.A0, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(N.V0) + 4294951916u));
                // jal 0x482580
                sub_00482580(ctx, ram);
                ctx->SetU64(N.V0, ctx->GetU64(N.Zero) + ctx->GetU64(N.Zero));
            }
            else
            {
                ctx->SetS32(N.V0, 536870912);
                ctx->SetU64(N.V0, ctx->GetU64(N.S0) | ctx->GetU64(N.V0));
                ctx->SetS32(N.A0, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(N.V1) + 4294951916u));
                ctx->SetU64(N.Ra, 4695964ul);
                ctx->SetS32(N.S0, (int)global::Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(N.V0) + 0));
                // jal 0x482580
                sub_00482580(ctx, ram);
                ctx->SetU64(N.V0, ctx->GetU64(N.S0) + ctx->GetU64(N.Zero));
            }
        }
        ctx->SetU64(N.Ra, global::Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(N.Sp) + 64u));
        ctx->SetU64(N.S2, global::Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(N.Sp) + 48u));
        ctx->SetU64(N.S1, global::Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(N.Sp) + 32u));
        ctx->SetU64(N.S0, global::Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(N.Sp) + 16u));
        ctx->SetS32(N.Sp, ctx->GetS32(N.Sp) + 80);
        global::Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(N.Ra));
    }

    /// <summary>
    /// Raises Sp by 16 and continues in sub_0047A7C0. That method opens its 112-byte frame 96 bytes
    /// below this entry's Sp, and on return leaves Sp 16 above it. There is no OnReturn here;
    /// sub_0047A7C0 issues it.
    /// </summary>
    public static unsafe void sub_0047A7B8(global::Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (global::Castaway.Core.RuntimeDispatcher.CheckEntry(4695992u, ctx, ram)) return;
        ctx->SetS32(N.Sp, ctx->GetS32(N.Sp) + 16);
        sub_0047A7C0(ctx, ram);
    }

    /// <summary>
    /// Treats the 64-bit A0 as an IEEE 754 double: S0 gets the sign-extended high word, S1 the low
    /// word and S2 the unbiased exponent. V0 returns the value rounded up to an integer. Fraction
    /// bits below the integer position are cleared, and for a positive value one unit is added
    /// there first; negative values are only truncated. Rounding happens only when sub_00357E58
    /// returns a positive value for the sub_00357870 result. Otherwise the words are reassembled
    /// unchanged.
    /// </summary>
    public static unsafe void sub_0047A7C0(global::Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (global::Castaway.Core.RuntimeDispatcher.CheckEntry(4696000u, ctx, ram)) return;
        ctx->SetS32(N.Sp, ctx->GetS32(N.Sp) + -112);
        // A1 keeps the input because A0 is reused for call arguments; the integral path and the
        // large-exponent path return A1 as is.
        ctx->SetU64(N.A1, ctx->GetU64(N.A0) + ctx->GetU64(N.Zero));
        global::Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(N.Sp) + 96u, ctx->GetU64(N.Ra));
        global::Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(N.Sp) + 80u, ctx->GetU64(N.S4));
        global::Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(N.Sp) + 64u, ctx->GetU64(N.S3));
        global::Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(N.Sp) + 48u, ctx->GetU64(N.S2));
        global::Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(N.Sp) + 32u, ctx->GetU64(N.S1));
        global::Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(N.Sp) + 16u, ctx->GetU64(N.S0));
        ctx->SetU64(N.V0, ctx->GetU64(N.A1) + ctx->GetU64(N.Zero));
        ctx->SetU64(N.S1, ctx->GetU64(N.V0) << 32);
        ctx->SetU64(N.S1, (ulong)(ctx->GetS64(N.S1) >> 32));
        ctx->SetU64(N.S0, (ulong)(ctx->GetS64(N.V0) >> 32));
        // Bits 20 to 30 of the high word hold the exponent, and subtracting the bias 1023 gives
        // S2. Example: 2.5 has high word 0x40040000, exponent 1024, so S2 = 1.
        ctx->SetS32(N.V1, ctx->GetS32(N.S0) >> 20);
        ctx->SetU64(N.V1, ctx->GetU64(N.V1) & 2047ul);
        ctx->SetS32(N.S2, ctx->GetS32(N.V1) + -1023);
        // Both comparisons are made up front; S2 < 20 picks the branch below, and S2 < 52 is
        // tested only inside the S2 >= 20 branch.
        ctx->SetU64(N.V0, (ulong)(ctx->GetS64(N.S2) < 20L ? 1 : 0));
        bool atLeast20 = ctx->GetU64(N.V0) == ctx->GetU64(N.Zero);
        ctx->SetU64(N.V0, (ulong)(ctx->GetS64(N.S2) < 52L ? 1 : 0));

        // Where the shared tail is entered: 0 clears the fraction bits, 1 rebuilds the low word,
        // 2 assembles the result, 3 returns A1, 4 restores $ra, 5 restores the saved registers.
        int resume;
        if (!atLeast20)
        {
            // A negative S2 means the magnitude is below 1.
            bool nonNegative = ctx->GetS64(N.S2) >= 0L;
            ctx->SetS32(N.V0, 983040);
            if (!nonNegative)
            {
                // 0x510000 with the wrapping offset 4294939400u addresses the doubleword at
                // 0x510000 - 27896, passed as the second argument with the value still in A0.
                ctx->SetS32(N.V0, 5308416);
                ctx->SetU64(N.Ra, 4696092ul);
                ctx->SetU64(N.A1, global::Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(N.V0) + 4294939400u));
                // jal 0x357870
                sub_00357870(ctx, ram);
                ctx->SetU64(N.A0, ctx->GetU64(N.V0) + ctx->GetU64(N.Zero));
                ctx->SetU64(N.Ra, 4696104ul);
                ctx->SetU64(N.A1, ctx->GetU64(N.Zero) + ctx->GetU64(N.Zero));
                // jal 0x357e58
                sub_00357E58(ctx, ram);
                // When the check result is not positive, resume 2 reassembles the untouched words,
                // so the input comes back as given.
                bool notGreater = ctx->GetS64(N.V0) <= 0L;
                ctx->SetU64(N.V0, ctx->GetU64(N.S1) << 32);
                if (notGreater)
                {
                    resume = 2;
                }
                else
                {
                    bool highNonNegative = ctx->GetS64(N.S0) >= 0L;
                    ctx->SetU64(N.V0, ctx->GetU64(N.S0) | ctx->GetU64(N.S1));
                    // A negative value below 1 in magnitude becomes -0.0: high word 0x80000000
                    // (int.MinValue), low word 0.
                    if (!highNonNegative)
                    {
                        ctx->SetS32(N.S0, int.MinValue);
                        ctx->SetU64(N.S1, ctx->GetU64(N.Zero) + ctx->GetU64(N.Zero));
                        resume = 1;
                    }
                    else
                    {
                        // +0.0 (both words zero) stays zero. Any other positive value below 1
                        // becomes 1.0, whose high word is 1072693248 (0x3FF00000) and low word 0.
                        // Example: 0.5 has high word 0x3FE00000, so S2 = -1 and the result is 1.0.
                        bool isZero = ctx->GetU64(N.V0) == ctx->GetU64(N.Zero);
                        ctx->SetU64(N.V0, ctx->GetU64(N.S1) << 32);
                        if (isZero)
                        {
                            resume = 2;
                        }
                        else
                        {
                            ctx->SetS32(N.S0, 1072693248);
                            ctx->SetU64(N.S1, ctx->GetU64(N.Zero) + ctx->GetU64(N.Zero));
                            resume = 1;
                        }
                    }
                }
            }
            else
            {
                // 983040 | 65535 is 0xFFFFF, the 20 fraction bits of the high word. Shifting it
                // right by S2 leaves in S3 the bits below the integer position; for S2 = 1, S3 =
                // 0x7FFFF.
                ctx->SetU64(N.V0, ctx->GetU64(N.V0) | 65535ul);
                ctx->SetS32(N.S3, ctx->GetS32(N.V0) >> ((int)(ctx->GetU32(N.S2)) & 31));
                ctx->SetU64(N.V1, ctx->GetU64(N.S0) & ctx->GetU64(N.S3));
                ctx->SetU64(N.V1, ctx->GetU64(N.V1) | ctx->GetU64(N.S1));
                // If no fraction bits are set in either word the value is already an integer, and
                // resume 3 returns A1 unchanged.
                bool integral = ctx->GetU64(N.V1) == ctx->GetU64(N.Zero);
                ctx->SetS32(N.V0, 5308416);
                if (integral)
                {
                    resume = 3;
                }
                else
                {
                    ctx->SetU64(N.A0, ctx->GetU64(N.A1) + ctx->GetU64(N.Zero));
                    ctx->SetU64(N.Ra, 4696192ul);
                    ctx->SetU64(N.A1, global::Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(N.V0) + 4294939400u));
                    // jal 0x357870
                    sub_00357870(ctx, ram);
                    ctx->SetU64(N.A0, ctx->GetU64(N.V0) + ctx->GetU64(N.Zero));
                    ctx->SetU64(N.Ra, 4696204ul);
                    ctx->SetU64(N.A1, ctx->GetU64(N.Zero) + ctx->GetU64(N.Zero));
                    // jal 0x357e58
                    sub_00357E58(ctx, ram);
                    bool notGreater = ctx->GetS64(N.V0) <= 0L;
                    ctx->SetU64(N.V0, ctx->GetU64(N.S1) << 32);
                    if (notGreater)
                    {
                        resume = 2;
                    }
                    else
                    {
                        bool notPositive = ctx->GetS64(N.S0) <= 0L;
                        // For a positive value one integer unit, 0x100000 >> S2, is added to the
                        // high word before masking, which makes the masked result round up.
                        // Example: 2.5 gives 0x40040000 + 0x80000 = 0x400C0000, masked with
                        // ~0x7FFFF to 0x40080000, which is 3.0. For 1.5 (S2 = 0) the carry reaches
                        // the exponent: 0x3FF80000 becomes 0x40000000, which is 2.0.
                        ctx->SetS32(N.V0, 1048576);
                        if (!notPositive)
                        {
                            ctx->SetS32(N.V0, ctx->GetS32(N.V0) >> ((int)(ctx->GetU32(N.S2)) & 31));
                            ctx->SetS32(N.S0, ctx->GetS32(N.S0) + ctx->GetS32(N.V0));
                        }
                        // The low word is zeroed because for S2 < 20 all its bits lie below the
                        // integer position.
                        ctx->SetU64(N.V0, ~(ctx->GetU64(N.Zero) | ctx->GetU64(N.S3)));
                        ctx->SetU64(N.S1, ctx->GetU64(N.Zero) + ctx->GetU64(N.Zero));
                        ctx->SetU64(N.S0, ctx->GetU64(N.S0) & ctx->GetU64(N.V0));
                        resume = 1;
                    }
                }
            }
        }
        else
        {
            bool below52 = ctx->GetU64(N.V0) != ctx->GetU64(N.Zero);
            // A0 = S2 - 20 (1043 = 1023 + 20), the number of integer bits that fall into the low
            // word.
            ctx->SetS32(N.A0, ctx->GetS32(N.V1) + -1043);
            if (!below52)
            {
                ctx->SetS32(N.V0, 1024);
                // S2 = 1024 is the all-ones exponent. Any other S2 >= 52 has no fraction bits, so
                // resume 4 returns the value unchanged.
                bool notSpecial = ctx->GetU64(N.S2) != ctx->GetU64(N.V0);
                ctx->SetU64(N.V0, ctx->GetU64(N.A1) + ctx->GetU64(N.Zero));
                if (notSpecial)
                {
                    resume = 4;
                }
                else
                {
                    // For the all-ones exponent, the result is what sub_00357870 returns when the
                    // value is paired with itself (A1 still holds it); resume 5 keeps that V0.
                    ctx->SetU64(N.Ra, 4696272ul);
                    ctx->SetU64(N.A0, ctx->GetU64(N.A1) + ctx->GetU64(N.Zero));
                    // jal 0x357870
                    sub_00357870(ctx, ram);
                    ctx->SetU64(N.Ra, global::Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(N.Sp) + 96u));
                    resume = 5;
                }
            }
            else
            {
                ctx->SetS32(N.V0, -65536);
                ctx->SetU64(N.V0, ctx->GetU64(N.V0) | 65535ul);
                // 0xFFFFFFFF shifted logically right by S2 - 20 marks the fraction bits in the low
                // word; for S2 = 20 that is the whole low word.
                ctx->SetS32(N.S3, (int)(ctx->GetU32(N.V0) >> ((int)(ctx->GetU32(N.A0)) & 31)));
                ctx->SetU64(N.V1, ctx->GetU64(N.S1) & ctx->GetU64(N.S3));
                bool integral = ctx->GetU64(N.V1) == ctx->GetU64(N.Zero);
                ctx->SetS32(N.V0, 5308416);
                if (integral)
                {
                    resume = 3;
                }
                else
                {
                    ctx->SetU64(N.A0, ctx->GetU64(N.A1) + ctx->GetU64(N.Zero));
                    ctx->SetU64(N.Ra, 4696316ul);
                    ctx->SetU64(N.A1, global::Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(N.V0) + 4294939400u));
                    // jal 0x357870
                    sub_00357870(ctx, ram);
                    ctx->SetU64(N.A0, ctx->GetU64(N.V0) + ctx->GetU64(N.Zero));
                    ctx->SetU64(N.Ra, 4696328ul);
                    ctx->SetU64(N.A1, ctx->GetU64(N.Zero) + ctx->GetU64(N.Zero));
                    // jal 0x357e58
                    sub_00357E58(ctx, ram);
                    bool notGreater = ctx->GetS64(N.V0) <= 0L;
                    ctx->SetU64(N.V0, ctx->GetU64(N.S1) << 32);
                    if (notGreater)
                    {
                        resume = 2;
                    }
                    else
                    {
                        bool notPositive = ctx->GetS64(N.S0) <= 0L;
                        ctx->SetS32(N.V0, 20);
                        if (!notPositive)
                        {
                            // At S2 = 20 the integer unit is bit 0 of the high word, so 1 is added
                            // there. Otherwise 1 << (52 - S2) is added to the low word. A carry
                            // shows up as the sum being unsigned-less than the old low word, and
                            // it is then added to the high word. Example: S2 = 21 adds 0x80000000,
                            // so a low word of 0x80000001 wraps to 1 and carries 1.
                            bool notTwenty = ctx->GetU64(N.S2) != ctx->GetU64(N.V0);
                            ctx->SetS32(N.V0, 52);
                            if (!notTwenty)
                            {
                                ctx->SetS32(N.S0, ctx->GetS32(N.S0) + 1);
                            }
                            else
                            {
                                ctx->SetS32(N.V1, 1);
                                ctx->SetS32(N.V0, ctx->GetS32(N.V0) - ctx->GetS32(N.S2));
                                ctx->SetS32(N.V1, (int)(ctx->GetU32(N.V1) << ((int)(ctx->GetU32(N.V0)) & 31)));
                                ctx->SetS32(N.V1, ctx->GetS32(N.S1) + ctx->GetS32(N.V1));
                                ctx->SetU64(N.V0, (ulong)(ctx->GetU64(N.V1) < ctx->GetU64(N.S1) ? 1 : 0));
                                ctx->SetS32(N.S0, ctx->GetS32(N.S0) + ctx->GetS32(N.V0));
                                ctx->SetU64(N.S1, ctx->GetU64(N.V1) + ctx->GetU64(N.Zero));
                            }
                        }
                        // The shared tail then clears the low-word fraction bits with ~S3; the
                        // high word needs no mask because S2 >= 20.
                        resume = 0;
                    }
                }
            }
        }

        // Each stage runs for its own resume value and every smaller one, so a later entry point
        // skips the earlier steps.
        if (resume <= 0)
        {
            ctx->SetU64(N.V0, ~(ctx->GetU64(N.Zero) | ctx->GetU64(N.S3)));
            ctx->SetU64(N.S1, ctx->GetU64(N.S1) & ctx->GetU64(N.V0));
        }
        if (resume <= 1)
        {
            ctx->SetU64(N.V0, ctx->GetU64(N.S1) << 32);
        }
        if (resume <= 2)
        {
            // V0 >> 32 zero-extends the low word, so the sign extension of S1 cannot leak into the
            // high half; ORing it with S0 << 32 rebuilds the double.
            ctx->SetU64(N.V0, ctx->GetU64(N.V0) >> 32);
            ctx->SetU64(N.S4, ctx->GetU64(N.S0) << 32);
            ctx->SetU64(N.A1, ctx->GetU64(N.S4) | ctx->GetU64(N.V0));
        }
        if (resume <= 3)
        {
            ctx->SetU64(N.V0, ctx->GetU64(N.A1) + ctx->GetU64(N.Zero));
        }
        if (resume <= 4)
        {
            ctx->SetU64(N.Ra, global::Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(N.Sp) + 96u));
        }
        // S0 to S4 are restored on every path, including resume 5 whose Ra was already reloaded;
        // the 112-byte release matches the frame opened at entry.
        ctx->SetU64(N.S4, global::Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(N.Sp) + 80u));
        ctx->SetU64(N.S3, global::Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(N.Sp) + 64u));
        ctx->SetU64(N.S2, global::Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(N.Sp) + 48u));
        ctx->SetU64(N.S1, global::Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(N.Sp) + 32u));
        ctx->SetU64(N.S0, global::Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(N.Sp) + 16u));
        ctx->SetS32(N.Sp, ctx->GetS32(N.Sp) + 112);
        global::Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(N.Ra));
    }
}

/*
 * Runs routines against a PS2 CPU context and RAM image: each function takes its arguments in
 * registers 4 and 5, leaves any result in register 2, and ends by passing the return address in
 * register 31 to RuntimeDispatcher.OnReturn, after an entry check that can end it early. The
 * largest routine stores a fixed word into an object, makes an indirect call for each element of
 * one array, and passes each nonzero begin pointer of seven begin/end buffers to sub_003C0540,
 * then finishes in sub_002488C8. The rest are accessors of words and signed halfwords at fixed
 * offsets, a set and test-and-clear pair on the word at offset 308, a routine that fills a 48-byte
 * block, and one that drops a held object through an indirect call, clears its slots and
 * optionally passes the block to sub_003C0480. Routines that call others keep register 31 and any
 * of registers 16–23 and 30 they use in a stack frame under register 29 and restore them before
 * returning.
 */
namespace Castaway.Generated;
using Castaway.Core;
public static partial class RecompiledFunctions
{
    // Function: sub_002452F0 @ 0x002452F0
    public static unsafe void sub_002452F0(CpuContext* ctx, byte* ram) {
        // When the dispatcher's entry check returns true the routine ends here, before the stack
        // or any register is touched.
        if (RuntimeDispatcher.CheckEntry(0x002452F0u, ctx, ram)) return;
        // Opens a 176-byte frame: offsets 16 to 160 hold register 31 and the callee-saved
        // registers 16–23 and 30, and offset 0 holds the second argument until the final call.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        // Together with the add two lines below this builds 4980736 + -14336 = 4966400, which is
        // then stored at offset 12 of the object.
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17));
        ctx->SetS32(2, ctx->GetS32(2) + -14336);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16));
        // Register 17 keeps the object address for the whole routine, since register 4 is reused
        // as the argument of every call.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18));
        ctx->SetS32(4, ctx->GetS32(17) + 8328);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(2));
        // Register 5 is parked on the stack because the calls below may overwrite it; it is
        // reloaded for sub_002488C8.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(5));
        // First buffer: the begin pointer is at object+8328 and the end pointer four bytes later.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8328));
        // The unsigned begin < end test decides whether the walk runs; when begin equals end it is
        // skipped.
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1u : 0u);
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
        } else {
            // Advances register 3 in 4-byte steps until it is no longer below the end pointer,
            // without reading or writing memory; e.g. begin 0x100 and end 0x10C take it through
            // 0x104 and 0x108 to 0x10C.
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            while (true) {
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1u : 0u);
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
        }
        // sub_003C0540 gets the begin pointer in register 4 and is skipped when that pointer is
        // zero.
        bool isNull = ctx->GetU64(4) == ctx->GetU64(0);
        // Register 19 is set before the call because it is callee-saved, so it still holds the
        // second buffer's header afterwards.
        ctx->SetS32(19, ctx->GetS32(17) + 8304);
        if (!isNull) {
            ctx->SetU64(31, 0x0024537CuL);
            sub_003C0540(ctx, ram);
        }
        // Second buffer: 60-byte elements from the begin pointer at object+8304 up to the end
        // pointer at object+8308.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8304));
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
        // Registers 20–23 and 30 take the headers of the remaining five buffers at offsets 8288,
        // 8272, 8256, 8240 and 24, so they survive the calls below.
        ctx->SetS32(20, ctx->GetS32(17) + 8288);
        ctx->SetS32(21, ctx->GetS32(17) + 8272);
        ctx->SetS32(22, ctx->GetS32(17) + 8256);
        ctx->SetU64(2, ctx->GetU64(16) < ctx->GetU64(18) ? 1u : 0u);
        ctx->SetS32(23, ctx->GetS32(17) + 8240);
        bool isEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(30, ctx->GetS32(17) + 24);
        if (!isEmpty) {
            // Each element's first word points to a table: the signed halfword at table+8 is added
            // to the element address to form register 4, the word at table+12 is the call target,
            // and register 5 is 2.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
            while (true) {
                ctx->SetS32(5, 2);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                uint target = ctx->GetU32(3);
                ctx->SetU64(31, 0x002453BCuL);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                // Register 16 is callee-saved, so the element cursor survives the indirect call;
                // the loop stops once it reaches or passes the end, e.g. a span of 120 bytes gives
                // two calls.
                ctx->SetS32(16, ctx->GetS32(16) + 60);
                ctx->SetU64(2, ctx->GetU64(16) < ctx->GetU64(18) ? 1u : 0u);
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
            }
        }
        // After the per-element calls the second buffer's begin pointer goes to sub_003C0540 when
        // nonzero, then the next buffer's begin is read into register 3.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));
        if (ctx->GetU64(4) == ctx->GetU64(0)) {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8288));
        } else {
            ctx->SetU64(31, 0x002453E0uL);
            sub_003C0540(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8288));
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1u : 0u);
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0));
        } else {
            // The do-while adds a step on every pass, including the one that finds register 3 no
            // longer below the end, so begin 0x100 and end 0x10C leave it at 0x110.
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            bool more;
            do {
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1u : 0u);
                more = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            } while (more);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0));
        }
        if (ctx->GetU64(4) == ctx->GetU64(0)) {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8272));
        } else {
            ctx->SetU64(31, 0x00245424uL);
            sub_003C0540(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8272));
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4));
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1u : 0u);
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0));
        } else {
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            bool more;
            do {
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1u : 0u);
                more = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            } while (more);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0));
        }
        if (ctx->GetU64(4) == ctx->GetU64(0)) {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8256));
        } else {
            ctx->SetU64(31, 0x0024546CuL);
            sub_003C0540(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8256));
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4));
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1u : 0u);
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 0));
        } else {
            // The buffer at object+8256 is walked in 2-byte steps instead of 4.
            ctx->SetS32(3, ctx->GetS32(3) + 2);
            bool more;
            do {
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1u : 0u);
                more = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, ctx->GetS32(3) + 2);
            } while (more);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 0));
        }
        if (ctx->GetU64(4) == ctx->GetU64(0)) {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8240));
        } else {
            ctx->SetU64(31, 0x002454B4uL);
            sub_003C0540(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8240));
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4));
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1u : 0u);
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 0));
        } else {
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            bool more;
            do {
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1u : 0u);
                more = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            } while (more);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 0));
        }
        if (ctx->GetU64(4) == ctx->GetU64(0)) {
            // The last buffer's header sits at object+24, far below the others.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24));
        } else {
            ctx->SetU64(31, 0x002454FCuL);
            sub_003C0540(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24));
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4));
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1u : 0u);
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 0));
        } else {
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            bool more;
            do {
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1u : 0u);
                more = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            } while (more);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 0));
        }
        bool lastIsNull = ctx->GetU64(4) == ctx->GetU64(0);
        // The saved second argument is read from the stack, and read again after the call, so
        // register 5 is right for sub_002488C8 whichever path ran.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
        if (!lastIsNull) {
            ctx->SetU64(31, 0x00245544uL);
            sub_003C0540(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
        }
        ctx->SetU64(31, 0x00245550uL);
        // sub_002488C8 receives the object in register 4 and the original second argument in
        // register 5; its register 2 is left as this routine's result.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_002488C8(ctx, ram);
        // Restores the saved registers from the same slots used on entry, then releases the
        // 176-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    // Function: sub_002455B8 @ 0x002455B8
    public static unsafe void sub_002455B8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x002455B8u, ctx, ram)) return;
        // Returns in register 2 the word at offset 188 of the object in register 4; no frame is
        // needed because nothing is called.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 188));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    // Function: sub_002455F0 @ 0x002455F0
    public static unsafe void sub_002455F0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x002455F0u, ctx, ram)) return;
        // Does nothing but return to the address in register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    // Function: sub_002455F8 @ 0x002455F8
    public static unsafe void sub_002455F8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x002455F8u, ctx, ram)) return;
        // Saves register 31 in a 16-byte frame because the call to sub_0019ECD0 overwrites it.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(31, 0x00245608uL);
        // sub_0019ECD0 runs on the pointer stored at offset 236 rather than on the object itself;
        // its register 2 passes through as the result.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 236));
        sub_0019ECD0(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    // Function: sub_00245680 @ 0x00245680
    public static unsafe void sub_00245680(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00245680u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(31, 0x00245690uL);
        // Passes object+132 to sub_00215868, then reads a signed halfword through the pointer it
        // returns in register 2.
        ctx->SetS32(4, ctx->GetS32(4) + 132);
        sub_00215868(ctx, ram);
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    // Function: sub_002456C8 @ 0x002456C8
    public static unsafe void sub_002456C8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x002456C8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(31, 0x002456D8uL);
        // sub_00245700 leaves the pointer at object+232 in register 2; the signed halfword at
        // offset 56 of that pointee becomes the result.
        sub_00245700(ctx, ram);
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    // Function: sub_00245700 @ 0x00245700
    public static unsafe void sub_00245700(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00245700u, ctx, ram)) return;
        // Returns the word at object+232.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 232));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    // Function: sub_00245708 @ 0x00245708
    public static unsafe void sub_00245708(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00245708u, ctx, ram)) return;
        // Follows the pointer at object+232 and returns its halfword at offset 18, sign-extended
        // to 32 bits.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 232));
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 18));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    // Function: sub_00245720 @ 0x00245720
    public static unsafe void sub_00245720(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00245720u, ctx, ram)) return;
        // Follows the pointer at object+236 and returns the word at its offset 12.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 236));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    // Function: sub_002457B0 @ 0x002457B0
    public static unsafe void sub_002457B0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x002457B0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // Shifting left then arithmetically right by 16 sign-extends the low halfword of register
        // 5, e.g. 0x0001FFFF becomes -1 and 0x00007FFF stays 32767.
        ctx->SetS32(5, (int)ctx->GetU32(5) << 16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetS32(5, ctx->GetS32(5) >> 16);
        ctx->SetU64(31, 0x002457C8uL);
        // sub_00255750 receives the pointer stored at object+180 in register 4 and the
        // sign-extended value in register 5.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 180));
        sub_00255750(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    // Function: sub_002457E0 @ 0x002457E0
    public static unsafe void sub_002457E0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x002457E0u, ctx, ram)) return;
        // Test-and-clear on the word at object+308: a nonzero value is reset to zero and 1 is
        // returned, so a second call returns 0 until the word is set again.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 308));
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 308, ctx->GetU32(0));
            ctx->SetS32(2, 1);
        } else {
            // Adding register 0 to itself yields zero, the result when the word was already clear.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    // Function: sub_00245800 @ 0x00245800
    public static unsafe void sub_00245800(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00245800u, ctx, ram)) return;
        // Sets the word at object+308 to 1, the value the test-and-clear routine at 0x002457E0
        // consumes.
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 308, ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    // Function: sub_00245820 @ 0x00245820
    public static unsafe void sub_00245820(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00245820u, ctx, ram)) return;
        // Zeroes the eleven words at offsets 0 through 40 and sets offset 44 to -1, filling a
        // 48-byte block; offsets 24 and 28 are reached through register 3 as 20+4 and 20+8.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0, ctx->GetU32(0));
        ctx->SetS32(3, ctx->GetS32(4) + 20);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(0));
        ctx->SetS32(5, -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(0));
        // Register 2 returns the block address.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 44, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 40, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    // Function: sub_00245860 @ 0x00245860
    public static unsafe void sub_00245860(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00245860u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        // Registers 16 and 17 keep the block and the flags argument across the indirect call.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
        // Bit 0 of the second argument decides whether the block goes to sub_003C0480 at the end;
        // it is computed again after the call because register 2 may be overwritten.
        ctx->SetU64(2, ctx->GetU64(17) & 1);
        // The word at offset 8 is a held object pointer; when nonzero, the table pointed to by
        // that object's offset 8 supplies a signed halfword at +24, added to the object's address
        // for register 4, and a call target at +28.
        if (ctx->GetU64(5) != ctx->GetU64(0)) {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, 0x00245898uL);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
             RuntimeDispatcher.CallIndirect(target, ctx, ram);
            // The held-object slot is cleared only after the call returns, while offsets 4 and 0
            // are cleared on both paths.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(0));
            ctx->SetU64(2, ctx->GetU64(17) & 1);
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetU32(0));
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
            ctx->SetU64(31, 0x002458B4uL);
            // sub_003C0480 gets the block address in register 4; a second argument of 3 has bit 0
            // set and makes this call, while 2 does not.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));

        return;
    }
    // Function: sub_002458C8 @ 0x002458C8
    public static unsafe void sub_002458C8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x002458C8u, ctx, ram)) return;
        // Stores register 5 into the word at offset 0, one of the two words sub_00245860 clears.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0, ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    // Function: sub_002458D0 @ 0x002458D0
    public static unsafe void sub_002458D0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x002458D0u, ctx, ram)) return;
        // Stores register 5 at offset 4, the other word sub_00245860 clears; register 2 is left
        // untouched.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}

/*
 * PS2 routines run against a CpuContext register file and RAM under MIPS conventions: register 29
 * is the stack pointer, 31 the return address, 4 and up carry arguments, 2 the result, register 0
 * reads as zero, and registers 16–18 are saved to the stack frame on entry and reloaded before
 * RuntimeDispatcher.OnReturn. sub_0035C300 stores four sub_00482560 results in words at
 * 0x49C3E0–0x49C3F0, and sub_0035C3E8 hands those words to sub_00482570. sub_0035C488 records a
 * callback address, its argument and register 28 at 0x529588–0x529590. sub_0035C508 invokes that
 * callback, and sub_0035C560 passes sub_0035C508's address to sub_00484F78.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>PS2 0x0035C238 (184 bytes)</summary>
    static public unsafe void sub_0035C238(CpuContext* ctx, byte* ram)
    {
        // Every function here starts with this check; when it returns true the whole body is
        // skipped, so no frame is pushed and OnReturn is not called from here.
        if (RuntimeDispatcher.CheckEntry(0x0035C238, ctx, ram))
            return;

        // func_0035C238
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // The frame is 64 bytes: registers 17, 31 and 16 are saved at offsets 32, 48 and 16 so
        // bb_2 can reload them on every exit path.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(17));
        // Register 17 keeps the first argument across the calls below because bb_3 writes 8 bytes
        // through it; adding register 0, which always reads zero, is a plain copy.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(16));
        // call 0035ca08
        ctx->SetU64(31, 0x0035C254UL);
        // This line sits after the return address but before the call because it is the branch
        // delay-slot instruction, which runs before the jump, so sub_0035CA08 receives 15 in
        // register 4.
        ctx->SetS32(4, 15);
        sub_0035CA08(ctx, ram);
        // A zero result from sub_0035CA08 skips all remaining work, and the function returns 0.
        if (ctx->GetU64(2) != ctx->GetU64(0))
            goto bb_1;
        // move 2 0 0000
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        goto bb_2;

    bb_1:
        ctx->SetS32(2, 4849664);
        ctx->SetS32(4, 4849664);
        // Register 16 becomes 0x4A0000 − 10816 = 0x49D5C0, the buffer handed to sub_00485C18 in
        // register 9 and read back in bb_3; register 4 becomes 0x4A0000 − 8384 = 0x49DF40.
        ctx->SetS32(16, ctx->GetS32(2) + -10816);
        ctx->SetS32(4, ctx->GetS32(4) + -8384);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        // li 5 0001
        ctx->SetS32(5, 1);
        // move 6 0 0000
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // move 7 0 0000
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // move 8 0 0000
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        // move 9 16 0000
        ctx->SetU64(9, ctx->GetU64(16) + ctx->GetU64(0));
        // li 10 0010
        ctx->SetS32(10, 16);
        // call 00485c18
        ctx->SetU64(31, 0x0035C294UL);
        // Register 11 is cleared in the delay slot, so sub_00485C18 sees 1, 0, 0, 0, 0x49D5C0, 16
        // and 0 in registers 5–11.
        ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00485C18(ctx, ram);
        // 0x20000000 is loaded ahead of the sign test so that bb_3 can OR it into the buffer
        // addresses; only a negative 64-bit result fails, and zero counts as success.
        ctx->SetS32(3, 536870912);
        if (ctx->GetS64(2) >= 0)
            goto bb_3;
        ctx->SetS32(2, 4849664);
        // call 00482580
        ctx->SetU64(31, 0x0035C2A8UL);
        // On the failure path, 0x4A0000 + 0xFFFFC3EC wraps to 0x49C3EC, a word that sub_0035C300
        // fills; that word goes to sub_00482580 in the delay slot, and 0 is returned.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFC3ECU));
        sub_00482580(ctx, ram);
        // move 2 0 0000
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        goto bb_2;

    bb_3:
        // addiu 2 16 0x0004
        ctx->SetS32(2, ctx->GetS32(16) + 4);
        // or 2 2 3 0025
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
        ctx->SetS32(5, 4849664);
        // Bytes 4–11 of the buffer are read through its bit-29-set address as one 8-byte value
        // that the left/right pair assembles regardless of alignment, then written the same way to
        // the destination in register 17.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(2));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(17) + 7u);
        ctx->SetU64(3, ctx->GetU64(16) | ctx->GetU64(3));
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(17));
        // The success path also passes the word at 0x49C3EC to sub_00482580, so this call happens
        // whichever way sub_00485C18 went.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0xFFFFC3ECU));
        // call 00482580
        ctx->SetU64(31, 0x0035C2DCUL);
        // The buffer's first word is read in the call's delay slot and held in register 16, which
        // MIPS convention has callees preserve. For example, if the buffer holds words A, B, C, D,
        // the function returns A and copies B and C to the destination.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        sub_00482580(ctx, ram);
        // move 2 16 0000
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
// The shared exit returns 0 from either early path, or otherwise the buffer's first word, and
// restores the saved registers before releasing the frame.
bb_2:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        // addiu 29 29 0x0040
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // ret
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 0x0035C2F8 (8 bytes)</summary>
    static public unsafe void sub_0035C2F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0035C2F8, ctx, ram))
            return;

        // func_0035C2F8
        // b 0035c300
        // nop
        sub_0035C300(ctx, ram);
        // This function is reached by a branch rather than a call, so sub_0035C300 issues its own
        // OnReturn with the untouched register 31, and nothing is left to do here.
        return;
    }

    /// <summary>PS2 0x0035C300 (228 bytes)</summary>
    static public unsafe void sub_0035C300(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0035C300, ctx, ram))
            return;

        // func_0035C300
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // li 3 ffffffff
        ctx->SetS32(3, -1);
        // The frame is 96 bytes: registers 17, 31, 18 and 16 are saved at 48, 80, 64 and 32, and
        // the words from offset 0 to 23 hold the parameter block for sub_00482560.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(17));
        ctx->SetS32(17, 4849664);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
        // The words at 0x49C3E8, 0x49C3EC and 0x49C3F0 are compared in turn with the sign-extended
        // −1 in register 3. The first match jumps into the setup code, and only when all three
        // differ does bb_3 return without changing anything.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xFFFFC3E8U));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(16));
        if (ctx->GetU64(2) == ctx->GetU64(3))
            goto bb_1;
        // Registers 16 and 18 are loaded with 0x4A0000 beside each test; bb_1 and bb_2 set them
        // again for the paths that jump past these loads, because the setup code stores through
        // both.
        ctx->SetS32(16, 4849664);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xFFFFC3ECU));
        ctx->SetS32(18, 4849664);
        if (ctx->GetU64(2) == ctx->GetU64(3))
            goto bb_2;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0xFFFFC3F0U));
        // The return address is reloaded here because bb_3 expects it already restored; the setup
        // path reloads it again before falling into bb_3.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
        if (ctx->GetU64(2) != ctx->GetU64(3))
            goto bb_3;
        ctx->SetS32(2, 5111808);
        goto bb_4;

    bb_1:
        ctx->SetS32(16, 4849664);
bb_2:
        ctx->SetS32(18, 4849664);
        // Register 2 holds 0x4E0000 on both ways into bb_4, where it becomes 0x4E0000 − 13248 =
        // 0x4DCC40.
        ctx->SetS32(2, 5111808);
bb_4:
        ctx->SetS32(3, 1);
        ctx->SetS32(2, ctx->GetS32(2) + -13248);
        // The block at the stack pointer gets 1 at offset 4, 1 at offset 8 (stored in the call's
        // delay slot) and an address at offset 20; register 4 points to this block for every
        // sub_00482560 call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(2));
        // move 4 29 0000
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // call 00482560
        ctx->SetU64(31, 0x0035C370UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
        sub_00482560(ctx, ram);
        ctx->SetS32(3, 5111808);
        // Each result is stored right after its call. The next address (0x4DCC50, 0x4DCC60, then
        // 0x4DCC70, each 16 past the last) replaces offset 20 in the same block, so all four
        // values are fetched again even when only one tested word was −1.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0xFFFFC3E8U, ctx->GetU32(2));
        ctx->SetS32(3, ctx->GetS32(3) + -13232);
        // move 4 29 0000
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // call 00482560
        ctx->SetU64(31, 0x0035C388UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(3));
        sub_00482560(ctx, ram);
        ctx->SetS32(3, 5111808);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xFFFFC3ECU, ctx->GetU32(2));
        ctx->SetS32(3, ctx->GetS32(3) + -13216);
        // move 4 29 0000
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // call 00482560
        ctx->SetU64(31, 0x0035C3A0UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(3));
        sub_00482560(ctx, ram);
        ctx->SetS32(3, 5111808);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0xFFFFC3F0U, ctx->GetU32(2));
        ctx->SetS32(3, ctx->GetS32(3) + -13200);
        // move 4 29 0000
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(3));
        // call 00482560
        ctx->SetU64(31, 0x0035C3BCUL);
        // Only the fourth call has offset 8 cleared to 0, and its result goes to 0x49C3E0 rather
        // than to one of the three tested words.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
        sub_00482560(ctx, ram);
        ctx->SetS32(3, 4849664);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0xFFFFC3E0U, ctx->GetU32(2));
        ctx->SetS32(2, 4849664);
        // The word at 0x49C3F4 is cleared only after all four values are stored.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0xFFFFC3F4U, ctx->GetU32(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
bb_3:
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        // addiu 29 29 0x0060
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        // ret
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 0x0035C3E8 (120 bytes)</summary>
    static public unsafe void sub_0035C3E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0035C3E8, ctx, ram))
            return;

        // func_0035C3E8
        ctx->SetS32(2, 4849664);
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // When the word at 0x49C3D4 is nonzero, −1 is first stored at 0x49C420 and the 0x49C3E0
        // value from sub_0035C300 goes to sub_00482580; otherwise that step is skipped.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFC3D4U));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
        if (ctx->GetU64(3) == ctx->GetU64(0))
            goto bb_1;
        ctx->SetS32(3, 4849664);
        // li 2 ffffffff
        ctx->SetS32(2, -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0xFFFFC420U, ctx->GetU32(2));
        ctx->SetS32(16, 4849664);
        // call 00482580
        ctx->SetU64(31, 0x0035C418UL);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xFFFFC3E0U));
        sub_00482580(ctx, ram);
        ctx->SetS32(2, 4849664);
        goto bb_3;

    // Both branches leave 0x4A0000 in registers 16 and 2 so the shared code below can address the
    // stored words.
    bb_1:
        ctx->SetS32(16, 4849664);
        ctx->SetS32(2, 4849664);
bb_3:
        // call 00482570
        ctx->SetU64(31, 0x0035C430UL);
        // The four words that sub_0035C300 filled each go to sub_00482570, in the order 0x49C3E8,
        // 0x49C3EC, 0x49C3F0, 0x49C3E0; they are not cleared here.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFC3E8U));
        sub_00482570(ctx, ram);
        ctx->SetS32(3, 4849664);
        // call 00482570
        ctx->SetU64(31, 0x0035C43CUL);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFC3ECU));
        sub_00482570(ctx, ram);
        ctx->SetS32(3, 4849664);
        // call 00482570
        ctx->SetU64(31, 0x0035C448UL);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFC3F0U));
        sub_00482570(ctx, ram);
        // call 00482570
        ctx->SetU64(31, 0x0035C450UL);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xFFFFC3E0U));
        sub_00482570(ctx, ram);
        // call 004894f0
        ctx->SetU64(31, 0x0035C458UL);
        // The result of sub_004894F0 is kept in register 16 and later decides whether sub_00489540
        // runs, which pairs the two calls around sub_00484FF0.
        sub_004894F0(ctx, ram);
        // li 4 80000000
        ctx->SetS32(4, int.MinValue);
        // move 16 2 0000
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // call 00484ff0
        ctx->SetU64(31, 0x0035C468UL);
        // ori 4 4 0x0012
        ctx->SetU64(4, ctx->GetU64(4) | 18);
        // 0x80000000 OR 18 puts 0x80000012 in register 4, the same value that sub_0035C560 passes
        // to sub_00484F78.
        sub_00484FF0(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        if (ctx->GetU64(16) == ctx->GetU64(0))
            goto bb_2;
        // This is a tail call: register 31, register 16 and the stack pointer are restored first,
        // so sub_00489540 returns straight to this function's caller and no OnReturn is issued
        // here.
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // addiu 29 29 0x0020
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        sub_00489540(ctx, ram);
        return;

    bb_2:
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // addiu 29 29 0x0020
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        // ret
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 0x0035C488 (128 bytes)</summary>
    static public unsafe void sub_0035C488(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0035C488, ctx, ram))
            return;

        // func_0035C488
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, 4849664);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
        // move 18 4 0000
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // While the word at 0x49C408 reads negative, sub_0035C560 runs first; that function stores
        // 1 there on its way out.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFC408U));
        // move 16 5 0000
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(17));
        if (ctx->GetS64(3) >= 0)
            goto bb_1;
        // call 0035c560
        ctx->SetU64(31, 0x0035C4B8UL);
        sub_0035C560(ctx, ram);
bb_1:
        // call 004894f0
        ctx->SetU64(31, 0x0035C4C0UL);
        sub_004894F0(ctx, ram);
        ctx->SetS32(5, 5439488);
        ctx->SetS32(4, 5439488);
        // 5439488 is 0x530000, so the three words are 0x529588 (callback address, with its
        // previous value kept in register 17), 0x52958C (register 28) and 0x529590 (the argument).
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0xFFFF9588U));
        ctx->SetS32(3, 5439488);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0xFFFF9590U, ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0xFFFF9588U, ctx->GetU32(18));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0xFFFF958CU, ctx->GetU32(28));
        // These stores sit between sub_004894F0 and sub_00489540, and sub_00489540 runs only when
        // sub_004894F0 returned nonzero.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // addu 2 17 0000
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
            goto bb_2;
        }
        // addu 2 17 0000
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        // call 00489540
        ctx->SetU64(31, 0x0035C4ECUL);
        sub_00489540(ctx, ram);
        // addu 2 17 0000
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
// Both paths return the callback address that was stored before this call.
bb_2:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // addiu 29 29 0x0040
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // ret
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 0x0035C508 (88 bytes)</summary>
    static public unsafe void sub_0035C508(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0035C508, ctx, ram))
            return;

        // func_0035C508
        ctx->SetS32(2, 5439488);
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // A zero word at 0x529588 means no callback is stored, and the function returns at once.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9588U));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
        if (ctx->GetU64(5) == ctx->GetU64(0))
            goto bb_1;
        ctx->SetS32(2, 4849664);
        // A nonzero word at 0x49C3E4, which sub_0035C560 holds at 1 around its sub_00484F78 call,
        // also skips the callback; bb_2 is entered with register 31 already reloaded.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFC3E4U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        if (ctx->GetU64(3) != ctx->GetU64(0))
            goto bb_2;
        ctx->SetS32(2, 5439488);
        // move 16 28 0000
        ctx->SetU64(16, ctx->GetU64(28) + ctx->GetU64(0));
        // Register 28 is swapped for the value saved alongside the callback, then restored from
        // register 16, which is preserved across the call by MIPS convention.
        ctx->SetS32(28, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF958CU));
        ctx->SetS32(3, 5439488);
        uint target = ctx->GetU32(5);
        ctx->SetU64(31, 0x0035C548UL);
        // The stored argument travels in register 4, and 0x0035C548 becomes the return address for
        // the indirect call.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFF9590U));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        // move 28 16 0000
        ctx->SetU64(28, ctx->GetU64(16) + ctx->GetU64(0));
bb_1:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
bb_2:
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // addiu 29 29 0x0020
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        // ret
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 0x0035C560 (160 bytes)</summary>
    static public unsafe void sub_0035C560(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0035C560, ctx, ram))
            return;

        // func_0035C560
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(17));
        // li 18 00000001
        ctx->SetS32(18, 1);
        ctx->SetS32(17, 4849664);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        // call 004894f0
        ctx->SetU64(31, 0x0035C584UL);
        // Register 17 holds 0x4A0000 and register 18 holds 1. The word at 0x49C3E4 is set to 1 in
        // the delay slot before sub_004894F0 and cleared at bb_1 once sub_00484F78 is done.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0xFFFFC3E4U, ctx->GetU32(18));
        sub_004894F0(ctx, ram);
        ctx->SetS32(5, 3538944);
        // li 4 80000000
        ctx->SetS32(4, int.MinValue);
        // move 16 2 0000
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // 3538944 is 0x360000, and 0x360000 − 15096 = 0x35C508, the address of sub_0035C508, which
        // is passed in register 5 with 0x80000012 in register 4 and 0 in register 6.
        ctx->SetS32(5, ctx->GetS32(5) + -15096);
        // ori 4 4 0x0012
        ctx->SetU64(4, ctx->GetU64(4) | 18);
        // call 00484f78
        ctx->SetU64(31, 0x0035C5A0UL);
        // move 6 0 0000
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00484F78(ctx, ram);
        ctx->SetS32(2, 4849664);
        // sub_00489540 runs only when sub_004894F0 returned nonzero, the same pairing used in
        // sub_0035C3E8 and sub_0035C488.
        if (ctx->GetU64(16) == ctx->GetU64(0))
            goto bb_1;
        // call 00489540
        ctx->SetU64(31, 0x0035C5B0UL);
        sub_00489540(ctx, ram);
        ctx->SetS32(2, 4849664);
bb_1:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0xFFFFC3E4U, ctx->GetU32(0));
        // Storing 1 at 0x49C408 makes that word non-negative, so sub_0035C488 does not route here
        // while it stays 1; this function always returns 1.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0xFFFFC408U, ctx->GetU32(18));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        // li 2 00000001
        ctx->SetS32(2, 1);
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // addiu 29 29 0x0040
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // ret
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}

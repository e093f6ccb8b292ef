/*
 * Routines that run MIPS-style guest code against a CpuContext register file and a RAM buffer,
 * each in one frame: a dispatcher entry check, a stack frame taken from register 29 with
 * callee-saved registers and the return address spilled to RAM, the body, then restores and a
 * hand-off to RuntimeDispatcher.OnReturn with register 31. Several take an object address in
 * register 4 and feed its words at offsets 16, 20, 24, 36, 48 and 52 into sub_00252140,
 * sub_00252308 and sub_002521E0. sub_001E4C70 builds such an object and stores it in the global
 * word at guest address 0x50A6A0. sub_001E4B50 passes that word on, and sub_001E4D00 calls through
 * it and then clears it, so the other two see a live object only after creation. Offsets 48 and 52
 * are zeroed by sub_001E4948 and sub_001E4C38 after a non-zero value goes to sub_002521E0 with 3,
 * while sub_001E4AB0 fills offset 52 the first time it finds it zero.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // ── sub_001E4948 @ 0x1E4948 ──
    public static void sub_001E4948(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher returns true for this entry address, the whole body is skipped,
        // including the stack frame and the OnReturn hand-off.
        if (RuntimeDispatcher.CheckEntry(0x1E4948u, ctx, ram)) return;

        // Register 29 serves as the stack pointer: 32 bytes are reserved, with register 16 kept as
        // a full 128-bit value at offset 16 and the return address at offset 0, so both survive
        // the calls below.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(16));
        // Register 16 keeps the object pointer from register 4 across the call, since register 4
        // is then overwritten with the second argument; adding register 0, which MIPS holds at
        // zero, is a plain copy.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
        // A non-zero second argument takes precedence: it goes to sub_002521E0 with 3, and the
        // object's word at 48 is left untouched.
        var hasOther = !(ctx->GetU64(4) == ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!hasOther)
        {
            // With no second argument, the word at offset 48 is used instead and is zeroed in both
            // branches, so a repeat call finds it empty and skips sub_002521E0.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48U));
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48U, ctx->GetU32(0));
            }
            else
            {
                // Register 31 is set to the guest address after the call site, which the callee
                // passes to its own OnReturn.
                ctx->SetU64(31, 0x1E4974UL);
                ctx->SetS32(5, 3);
                sub_002521E0(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48U, ctx->GetU32(0));
            }
        }
        else
        {
            ctx->SetU64(31, 0x1E4984UL);
            ctx->SetS32(5, 3);
            sub_002521E0(ctx, ram);
        }

        // Restores run in reverse of the saves, and register 29 is released only after both reads,
        // because they address the frame through it.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // ── sub_001E4998 @ 0x1E4998 ──
    public static void sub_001E4998(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1E4998u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x1E49A8UL);
        // Register 4 reaches sub_001C64E8 unchanged from the caller, with zero as its second
        // argument.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_001C64E8(ctx, ram);
        // 5308416 is 0x510000; adding 19760 gives 0x514D30, the argument for sub_0034B0D8.
        ctx->SetS32(4, 5308416);
        ctx->SetU64(31, 0x1E49B4UL);
        ctx->SetS32(4, ctx->GetS32(4) + 19760);
        sub_0034B0D8(ctx, ram);
        ctx->SetS32(2, 5308416);
        ctx->SetU64(31, 0x1E49C0UL);
        // The offset 0xFFFFA6B4 wraps in 32-bit unsigned addition, so 0x510000 + 0xFFFFA6B4 reads
        // the word at 0x50A6B4, which becomes the argument to sub_001F5058.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0XFFFFA6B4U));
        sub_001F5058(ctx, ram);
        ctx->SetS32(3, 4784128);
        ctx->SetS32(2, 1);
        // The return address is reloaded before the final store, which needs only registers 2 and
        // 3: it writes 1 to the word at 0x490000 + 7828 = 0x491E94.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 7828U, ctx->GetU32(2));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // ── sub_001E49D8 @ 0x1E49D8 ──
    public static void sub_001E49D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1E49D8u, ctx, ram)) return;

        // 112-byte frame: registers 18, 16 and 17 go to offsets 64, 96 and 80 and the return
        // address to 48, leaving offsets 0 to 47 as scratch space that the calls below receive by
        // address.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 48U));
        // An object whose word at 48 is zero gets no work at all; the function only restores and
        // returns.
        var isEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(29) + 32);
        if (!isEmpty)
        {
            // Register 5 becomes 0x4B0000 + 27624 = 0x4B6BE8, passed with the scratch area at
            // sp+32 to sub_00261070.
            ctx->SetS32(5, 4915200);
            ctx->SetS32(5, ctx->GetS32(5) + 27624);
            // Words 16 and 20 go into callee-saved registers 16 and 17 before the call so they
            // still hold those values when they become arguments three and four of sub_00252140.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16U));
            ctx->SetU64(31, 0x1E4A10UL);
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20U));
            sub_00261070(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
            // sub_00252140 gets the scratch area at sp in register 4, 8 in register 5, the two
            // saved words, and the area filled at sp+32 as a fifth argument in register 8.
            ctx->SetS32(8, ctx->GetS32(29) + 32);
            ctx->SetU64(31, 0x1E4A28UL);
            ctx->SetS32(5, 8);
            sub_00252140(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(29) + 32);
            ctx->SetU64(31, 0x1E4A34UL);
            ctx->SetS32(5, 2);
            // The sp+32 area is passed to sub_00261160 with 2 once sub_00252140 has used it.
            sub_00261160(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36U));
            ctx->SetU64(31, 0x1E4A40UL);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // sub_00252308 runs three times in this branch: with (sp, word 36), with (word 36,
            // word 48), and last with (word 48, sp).
            sub_00252308(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36U));
            ctx->SetU64(31, 0x1E4A4CUL);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 48U));
            sub_00252308(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x1E4A58UL);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            // This block repeats the body of sub_001E4998 with the object itself as register 4,
            // including the write of 1 to 0x491E94.
            sub_001C64E8(ctx, ram);
            ctx->SetS32(4, 5308416);
            ctx->SetU64(31, 0x1E4A64UL);
            ctx->SetS32(4, ctx->GetS32(4) + 19760);
            sub_0034B0D8(ctx, ram);
            ctx->SetS32(2, 5308416);
            ctx->SetU64(31, 0x1E4A70UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0XFFFFA6B4U));
            sub_001F5058(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 48U));
            ctx->SetS32(3, 4784128);
            ctx->SetS32(2, 1);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x1E4A88UL);
            // Here the store comes before the last sub_00252308 call, whereas sub_001E4998 does it
            // just before returning.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 7828U, ctx->GetU32(2));
            sub_00252308(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x1E4A94UL);
            ctx->SetS32(5, 2);
            // The scratch area at sp is finally handed to sub_002521E0 with 2.
            sub_002521E0(ctx, ram);
        }

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // ── sub_001E4AB0 @ 0x1E4AB0 ──
    public static void sub_001E4AB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1E4AB0u, ctx, ram)) return;

        // 96-byte frame saving registers 19, 16, 17 and 18 at 32, 80, 64 and 48 and the return
        // address at 16; register 19 holds the object throughout.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 52U));
        // A non-zero word at offset 52 is reused as is; only a zero runs the construction path
        // below, so it runs again only after something clears that word, as sub_001E4C38 does.
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 24U));
        }
        else
        {
            ctx->SetU64(31, 0x1E4AE0UL);
            // sub_003C03B0 is called with 24, and its register 2 result is kept in register 18
            // across the following calls.
            ctx->SetS32(4, 24);
            sub_003C03B0(ctx, ram);
            ctx->SetS32(5, 4915200);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + 27624);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16U));
            ctx->SetU64(31, 0x1E4AFCUL);
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 20U));
            // Here the scratch area is at sp itself, filled by sub_00261070 from 0x4B6BE8.
            sub_00261070(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x1E4B14UL);
            ctx->SetS32(5, 1);
            // sub_00252140 receives the new register 18 value as its first argument, then 1, the
            // words at 16 and 20, and the scratch area at sp.
            sub_00252140(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x1E4B20UL);
            ctx->SetS32(5, 2);
            sub_00261160(ctx, ram);
            // The new value is stored at offset 52 only after the scratch area has gone to
            // sub_00261160; both branches then load word 24 into register 5 and meet at the shared
            // call.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 52U, ctx->GetU32(18));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 24U));
        }

        ctx->SetU64(31, 0x1E4B30UL);
        // Shared tail: sub_00252308 receives word 52 and word 24, in that order.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 52U));
        sub_00252308(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // ── sub_001E4B50 @ 0x1E4B50 ──
    public static void sub_001E4B50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1E4B50u, ctx, ram)) return;

        ctx->SetS32(2, 5308416);
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // The argument comes from the global slot at 0x50A6A0 that sub_001E4C70 fills and
        // sub_001E4D00 clears; it is passed on even when zero.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0XFFFFA6A0U));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x1E4B68UL);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_001C64E8(ctx, ram);
        ctx->SetS32(4, 5308416);
        ctx->SetU64(31, 0x1E4B74UL);
        ctx->SetS32(4, ctx->GetS32(4) + 19760);
        sub_0034B0D8(ctx, ram);
        ctx->SetS32(2, 5308416);
        ctx->SetU64(31, 0x1E4B80UL);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0XFFFFA6B4U));
        // Apart from the argument source, this matches sub_001E4998 without its final write of 1.
        sub_001F5058(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // ── sub_001E4B90 @ 0x1E4B90 ──
    public static void sub_001E4B90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1E4B90u, ctx, ram)) return;

        // Same 112-byte frame layout as sub_001E49D8, with register 18 holding the object; the
        // sp+32 scratch area is filled from 0x4B6BE8 before any check.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        ctx->SetS32(5, 4915200);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(18));
        ctx->SetS32(5, ctx->GetS32(5) + 27624);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(17));
        ctx->SetS32(4, ctx->GetS32(29) + 32);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetU64(31));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16U));
        ctx->SetU64(31, 0x1E4BC0UL);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20U));
        sub_00261070(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(8, ctx->GetS32(29) + 32);
        ctx->SetU64(31, 0x1E4BD8UL);
        // sub_00252140 receives 1 here, where sub_001E49D8 passes 8.
        ctx->SetS32(5, 1);
        sub_00252140(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 32);
        ctx->SetU64(31, 0x1E4BE4UL);
        ctx->SetS32(5, 2);
        sub_00261160(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 24U));
        ctx->SetU64(31, 0x1E4BF0UL);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // The first sub_00252308 call pairs the scratch area at sp with word 24.
        sub_00252308(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 52U));
        // When word 52 is zero only the scratch area goes on to sub_002521E0; otherwise two more
        // calls run first: sub_00252308 with (word 24, word 52), then with (word 52, sp).
        var noSecond = ctx->GetU64(5) == ctx->GetU64(0);
        // Register 4 is set to sp before the branch so the skip path reaches sub_002521E0 with
        // that argument; the other path sets it again after its calls.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        if (!noSecond)
        {
            ctx->SetU64(31, 0x1E4C04UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 24U));
            sub_00252308(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 52U));
            ctx->SetU64(31, 0x1E4C10UL);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00252308(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        }

        ctx->SetU64(31, 0x1E4C1CUL);
        ctx->SetS32(5, 2);
        // Both paths end by handing the scratch area at sp to sub_002521E0 with 2.
        sub_002521E0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // ── sub_001E4C38 @ 0x1E4C38 ──
    public static void sub_001E4C38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1E4C38u, ctx, ram)) return;

        // Same shape as the offset-48 path of sub_001E4948, applied to offset 52: a non-zero word
        // goes to sub_002521E0 with 3, and the word is zeroed either way.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 52U));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52U, ctx->GetU32(0));
        }
        else
        {
            ctx->SetU64(31, 0x1E4C5CUL);
            ctx->SetS32(5, 3);
            sub_002521E0(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52U, ctx->GetU32(0));
        }

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // ── sub_001E4C70 @ 0x1E4C70 ──
    public static void sub_001E4C70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1E4C70u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // Register 4 gets 56 for sub_003C03B0, and register 17 is loaded with 0x510000 early so it
        // survives the calls and later addresses the global slot.
        ctx->SetS32(4, 56);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x1E4C8CUL);
        ctx->SetS32(17, 5308416);
        sub_003C03B0(ctx, ram);
        // The register 2 result becomes the object in register 16 and goes to sub_00248888 before
        // any field is written here.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x1E4C98UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00248888(ctx, ram);
        ctx->SetS32(2, 4915200);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // The word at offset 12 becomes 0x4B0000 + 29904 = 0x4B74D0; sub_001E4D00 later follows
        // this pointer to find its call target.
        ctx->SetS32(2, ctx->GetS32(2) + 29904);
        ctx->SetS32(5, 39);
        ctx->SetS32(6, 39);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12U, ctx->GetU32(2));
        // Ten words from offset 16 to 52 are zeroed, so the zero checks on offsets 48 and 52 in
        // sub_001E49D8, sub_001E4AB0 and sub_001E4B90 see an empty object.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48U, ctx->GetU32(0));
        // sub_001C4790 receives the object, 39, 39 and 0 in registers 4 to 7.
        ctx->SetU64(31, 0x1E4CE0UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52U, ctx->GetU32(0));
        sub_001C4790(ctx, ram);
        ctx->SetU64(31, 0x1E4CE8UL);
        // No argument register is set for sub_001C1928; it gets whatever sub_001C4790 left.
        sub_001C1928(ctx, ram);
        // Only after both calls is the object stored in the global slot at 0x510000 + 0xFFFFA6A0 =
        // 0x50A6A0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0XFFFFA6A0U, ctx->GetU32(16));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // ── sub_001E4D00 @ 0x1E4D00 ──
    public static void sub_001E4D00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1E4D00u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(16));
        // Register 16 keeps 0x510000 across the indirect call so the slot at 0x50A6A0 can be
        // cleared afterwards.
        ctx->SetS32(16, 5308416);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0XFFFFA6A0U));
        var noInstance = ctx->GetU64(6) == ctx->GetU64(0);
        // Register 5 is set to 3 before the check, so the indirect call receives it as its second
        // argument.
        ctx->SetS32(5, 3);
        if (!noInstance)
        {
            // The word at offset 12 points to a table: its signed 16-bit field at +8 is added to
            // the object pointer to form register 4, and its word at +12 is the call target; for
            // an object from sub_001E4C70 these are read at 0x4B74D8 and 0x4B74DC.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12U));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8U));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12U));
            var target = ctx->GetU32(3);
            ctx->SetU64(31, 0x1E4D30UL);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }

        // The slot is zeroed whether or not a call was made, so a repeat call only clears it
        // again.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0XFFFFA6A0U, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // ── sub_001E4D48 @ 0x1E4D48 ──
    public static void sub_001E4D48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1E4D48u, ctx, ram)) return;

        // Returns at once to the address in register 31, changing no register.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // ── sub_001E4D50 @ 0x1E4D50 ──
    public static void sub_001E4D50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1E4D50u, ctx, ram)) return;

        // Same as sub_001E4D48: an immediate return with no register changed.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // ── sub_001E4D58 @ 0x1E4D58 ──
    public static void sub_001E4D58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1E4D58u, ctx, ram)) return;

        // Same as sub_001E4D48: an immediate return with no register changed.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // ── sub_001E4D60 @ 0x1E4D60 ──
    public static void sub_001E4D60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1E4D60u, ctx, ram)) return;

        // Sets register 2, the return value, to zero and returns.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // ── sub_001E4D68 @ 0x1E4D68 ──
    public static void sub_001E4D68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1E4D68u, ctx, ram)) return;

        // Same as sub_001E4D60: register 2 is zeroed before returning.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // ── sub_001E4D70 @ 0x1E4D70 ──
    public static void sub_001E4D70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1E4D70u, ctx, ram)) return;

        // Same as sub_001E4D60: register 2 is zeroed before returning.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}

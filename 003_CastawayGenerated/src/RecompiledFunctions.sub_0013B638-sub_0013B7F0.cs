/*
 * Two routines that work on an emulated CPU context and a flat RAM array. Each one reads its
 * arguments from registers 4 to 8 and lowers the stack pointer in register 29 to build a frame. It
 * saves the registers it reuses, restores them, and then passes the return address in register 31
 * to RuntimeDispatcher.OnReturn. sub_0013B638 collects values from the object in its second
 * argument through direct calls and table-driven indirect calls. It writes them piece by piece
 * into a stack buffer with sub_003D6990, then hands the result on for its first argument, which it
 * returns. sub_0013B7F0 bounds-checks two byte indices of an object and returns a selected array
 * word, or zero.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0013B638(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped, so no frame is built and no
        // registers change.
        if (RuntimeDispatcher.CheckEntry(0x0013B638u, ctx, ram)) return;
        // sub_0013B638 at 0x0013B638
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -368));
        // Registers 16 to 20 are saved as full 128-bit values, because the body overwrites them
        // and they are reloaded at offsets 352 to 288 before returning.
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 352), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 304), ctx->GetVec(19));
        // Register 16 gets its address in two steps: 4915200 here, plus -22312 a few lines later.
        ctx->SetS32(16, (int)4915200);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 288), ctx->GetVec(20));
        // Adding register 0, which reads as zero, is the copy idiom. Register 19 keeps the second
        // argument and register 20 the first, so both survive the calls below.
        ctx->SetU64(19, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        ctx->SetU64(20, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 336), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 320), ctx->GetVec(18));
        ctx->SetS32(16, (int)ctx->GetS32(16) + -22312);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 272), (ulong)ctx->GetU64(31));
        // Before each call, register 31 gets the address that follows the call site, which is the
        // value a callee hands to OnReturn when it finishes.
        ctx->SetU64(31, 0x0013B66CuL);
        ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
        sub_00137498(ctx, ram);
        ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x0013B678uL);
        // The result of sub_00137498 is kept in register 18 before sub_00148868 overwrites
        // register 2. The later result goes to register 17.
        ctx->SetU64(18, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        sub_00148868(ctx, ram);
        // The word at offset 32 of the object points to a table. At offset 288 it holds a signed
        // 16-bit value added to the object pointer, and at offset 292 a call target. The adjusted
        // pointer becomes the first argument of the indirect call.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 32)));
        ctx->SetU64(17, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 288)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 292)));
        uint ptr = ctx->GetU32(2);
        ctx->SetU64(31, 0x0013B690uL);
        ctx->SetS32(4, (int)ctx->GetS32(19) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ptr, ctx, ram);
        // This first write places the two direct-call results and the indirect-call result,
        // formatted with the address in register 16, into the buffer that begins at the stack
        // pointer.
        ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(6, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        ctx->SetU64(7, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x0013B6A8uL);
        ctx->SetU64(8, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        sub_003D6990(ctx, ram);
        ctx->SetU64(31, 0x0013B6B0uL);
        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        sub_0047CA6C(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 32)));
        // The next write position is the buffer start offset by what sub_0047CA6C returns for the
        // buffer. If it returns 12, the next piece goes to sp+12.
        ctx->SetS32(16, (int)ctx->GetS32(29) + ctx->GetS32(2));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 280)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 284)));
        uint ptr2 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0013B6C8uL);
        ctx->SetS32(4, (int)ctx->GetS32(19) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ptr2, ctx, ram);
        ctx->SetU64(6, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        // The first byte at the returned pointer is tested. When it is zero, nothing is appended
        // for this value.
        ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(6)));
        bool cond1 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, (int)4915200);
        if (!cond1)
        {
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x0013B6E4uL);
            ctx->SetS32(5, (int)ctx->GetS32(5) + -22296);
            sub_003D6990(ctx, ram);
        }
        ctx->SetU64(31, 0x0013B6ECuL);
        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        sub_0047CA6C(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 32)));
        ctx->SetS32(17, (int)ctx->GetS32(29) + ctx->GetS32(2));
        // A second table entry, at offsets 296 and 300, gives another adjustment and target,
        // called the same way.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 296)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 300)));
        uint ptr3 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0013B704uL);
        ctx->SetS32(4, (int)ctx->GetS32(19) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ptr3, ctx, ram);
        ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        bool cond2 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(5, (int)4915200);
        // The flag records whether the value from the third indirect call was appended. Otherwise
        // a fixed piece using -22288 is written instead.
        bool done = false;
        // The fallback is taken when the returned pointer is zero, when sub_0047CA6C returns zero
        // for it, or when its first byte is zero.
        if (!cond2)
        {
            ctx->SetU64(31, 0x0013B718uL);
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_0047CA6C(ctx, ram);
            bool cond3 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, (int)4915200);
            if (!cond3)
            {
                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(16)));
                bool cond4 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                if (!cond4)
                {
                    ctx->SetS32(5, (int)4915200);
                    ctx->SetS32(5, (int)ctx->GetS32(5) + -22296);
                    ctx->SetU64(31, 0x0013B73CuL);
                    ctx->SetU64(6, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_003D6990(ctx, ram);
                    done = true;
                }
            }
        }
        if (!done)
        {
            ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x0013B750uL);
            ctx->SetS32(5, (int)ctx->GetS32(5) + -22288);
            sub_003D6990(ctx, ram);
        }
        ctx->SetU64(31, 0x0013B758uL);
        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        sub_0047CA6C(ctx, ram);
        // The byte at offset 29 of the object is zero-extended and incremented before it is
        // passed. A stored 4 is written as 5.
        ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(19) + 29)));
        ctx->SetS32(5, (int)4915200);
        ctx->SetS32(4, (int)ctx->GetS32(29) + ctx->GetS32(2));
        ctx->SetS32(5, (int)ctx->GetS32(5) + -22280);
        ctx->SetU64(31, 0x0013B770uL);
        ctx->SetS32(6, (int)ctx->GetS32(6) + 1);
        sub_003D6990(ctx, ram);
        ctx->SetU64(31, 0x0013B778uL);
        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        sub_0047CA6C(ctx, ram);
        ctx->SetS32(5, (int)4915200);
        ctx->SetS32(4, (int)ctx->GetS32(29) + ctx->GetS32(2));
        ctx->SetU64(31, 0x0013B788uL);
        // This append passes only the buffer position and an address; registers 6 and up keep
        // whatever the previous steps left there.
        ctx->SetS32(5, (int)ctx->GetS32(5) + -26472);
        sub_003D6990(ctx, ram);
        ctx->SetU64(31, 0x0013B790uL);
        // The 16 bytes at sp+256, just below the saved return address, form a second local area.
        // Its address goes to sub_003DE498 and then to sub_003D1FB8, together with the buffer at
        // sp.
        ctx->SetS32(4, (int)ctx->GetS32(29) + 256);
        sub_003DE498(ctx, ram);
        ctx->SetS32(16, (int)ctx->GetS32(29) + 256);
        ctx->SetS32(5, (int)4915200);
        ctx->SetU64(6, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        ctx->SetS32(5, (int)ctx->GetS32(5) + -27712);
        ctx->SetU64(31, 0x0013B7A8uL);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_003D1FB8(ctx, ram);
        ctx->SetU64(31, 0x0013B7B0uL);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00141AF0(ctx, ram);
        // The result of sub_00141AF0 on that local area becomes the second argument to
        // sub_003DE540, whose first argument is the original first argument kept in register 20.
        ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x0013B7BCuL);
        ctx->SetU64(4, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
        sub_003DE540(ctx, ram);
        // The word at sp+256 is read only after sub_003DE540 returns, then passed with the local
        // area to sub_003DE4A8.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 256)));
        ctx->SetU64(31, 0x0013B7C8uL);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_003DE4A8(ctx, ram);
        // The original first argument is returned in register 2.
        ctx->SetU64(2, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 352)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 336)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 320)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 304)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 288)));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 272)));
        // Adding 368 releases the frame reserved at entry, so register 29 matches the caller's
        // value again.
        ctx->SetS32(29, (int)ctx->GetS32(29) + 368);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Bounds-checks two byte indices of the object in the first argument and returns the selected
    /// array word, or zero.
    /// </summary>
    public static void sub_0013B7F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0013B7F0u, ctx, ram)) return;
        // sub_0013B7F0 at 0x0013B7F0
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ulong)ctx->GetU64(31));
        // Two loads reach a pointer through offset 8 of the object. A null pointer counts as a
        // bound of 0; otherwise the bound is the word stored 4 bytes before the pointed-to data.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
        bool cond1 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(16) + 24)));
        if (!cond1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0xfffffffcu)));
        else
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        // A signed comparison. A byte of 3 passes against a bound of 5 but fails against 3, and
        // any failure returns 0.
        ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1UL : 0UL);
        bool cond2 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        if (!cond2)
        {
            // The byte at offset 26 is checked in the same way against the word array reached
            // through offset 16 and then offset 4.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 16)));
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(16) + 26)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4)));
            bool cond3 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
            if (!cond3)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0xfffffffcu)));
            else
                ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1UL : 0UL);
            bool cond6 = ctx->GetU64(2) == ctx->GetU64(0);
            if (!cond6)
            {
                // Which helper runs depends on whether the word at offset 0 of the object is null.
                // Both get 2 as their second argument: sub_001249A0 receives that word plus 136,
                // sub_0014A050 the object plus 30.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
                bool cond7 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetU64(17, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
                if (!cond7)
                {
                    ctx->SetS32(4, (int)ctx->GetS32(4) + 136);
                    ctx->SetU64(31, 0x0013B874uL);
                    ctx->SetS32(5, 2);
                    sub_001249A0(ctx, ram);
                }
                else
                {
                    ctx->SetS32(4, (int)ctx->GetS32(16) + 30);
                    ctx->SetU64(31, 0x0013B888uL);
                    ctx->SetS32(5, 2);
                    sub_0014A050(ctx, ram);
                }
                // A nonzero helper result swaps the index for the result of an indirect call. That
                // call uses the table entry at offsets 416 and 420, with 1 and the byte at offset
                // 27 as arguments.
                bool cond8 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, 1);
                if (!cond8)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 32)));
                    ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(16) + 27)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 416)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 420)));
                    uint ptr = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0013B8A8uL);
                    ctx->SetS32(4, (int)ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(ptr, ctx, ram);
                    ctx->SetU64(17, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 16)));
                // The index is shifted left by 2 to make a byte offset into the word array. Index
                // 3 reads the word 12 bytes past the array start.
                ctx->SetS32(4, (int)(int)((uint)ctx->GetU32(17) << 2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4)));
                ctx->SetS32(3, (int)ctx->GetS32(3) + ctx->GetS32(4));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
            }
            else
            {
                // When the second bounds check fails, 0 is returned.
                ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            }
        }
        // The two saved registers and the return address are reloaded from the frame before it is
        // released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

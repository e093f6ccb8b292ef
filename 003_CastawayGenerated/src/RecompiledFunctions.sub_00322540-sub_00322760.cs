/*
 * Three routines work on one object layout, each taking the object address in register 4 and
 * running against the register file ctx and the memory image ram. sub_00322540 zeroes the object's
 * first 68 bytes and a block at +0xE0, then stores two fixed addresses and a pointer back to the
 * object. sub_00322760 fills each empty handle slot from its paired resource slot through
 * sub_0040D9C0, then calls an indirect handler and adjusts a state word at +0x734 of a linked
 * object. sub_00322628 reverses the pairing: it passes each handle to sub_004525B8, or a bare
 * resource to sub_0040DE70, and then clears both slots. The five resource/handle pairs sit at
 * +28/+32, +36/+40, +44/+48, +56/+52 and +64/+60.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Sets up a fresh object at the address in register 4 and returns that same address in
    /// register 2. It makes no calls and uses no stack, so registers 1, 2, 3, 5 and 6 and FPU
    /// register 0 serve only as scratch.
    /// </summary>
    public static unsafe void sub_00322540(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true, the whole body is skipped, including the
        // OnReturn at the end.
        if (RuntimeDispatcher.CheckEntry(0x00322540u, ctx, ram)) return;
        ctx->SetS32(2, 0x004E0000);
        ctx->SetS32(1, 0x3F800000);
        // The bit pattern loaded into register 1 is copied unchanged into FPU register 0. It is
        // later stored at +36 of the +0xE0 block, the only word in that block that is neither zero
        // nor 0x2000.
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // 0x004E0000 plus -0x5CC8 gives 0x004DA338, and that address is stored at +0x128 of the
        // object.
        ctx->SetS32(2, ctx->GetS32(2) + -0x5CC8);
        // Register 3 points at the block starting at +0xE0. Every later "register 3 + n" write
        // lands at object offset 0xE0 + n, so register 3 + 40 is object +264.
        ctx->SetS32(3, ctx->GetS32(4) + 0xE0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x128u, ctx->GetU32(2));
        ctx->SetS32(6, 0x00002000);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0xE0u, ctx->GetU32(0));
        ctx->SetS32(5, 0x00350000);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(6));
        // 0x00350000 minus 0x6FA8 gives 0x00349058, which is stored at +264 further down.
        ctx->SetS32(5, ctx->GetS32(5) + -0x6FA8);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(0));
        // Adding register 0, which the code treats as zero, copies the object pointer into
        // register 2 as the return value.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 20u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 24u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 28u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 32u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 36u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 40u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 44u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 48u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 52u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 56u, ctx->GetU32(0));
        // These writes, together with those at +28 through +64 below, clear every word from +0 to
        // +64, which is 17 words or 68 bytes.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 40u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 48u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 36u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 20u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 24u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 28u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 32u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 40u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 56u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 44u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 48u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 52u, ctx->GetU32(0));
        // The order of these writes matters. +264 and +268 are the same words as +40 and +44 of
        // the +0xE0 block, which were just zeroed. Writing them last leaves 0x00349058 at +264 and
        // the object's own address at +268. Moving these two stores earlier would let the zero
        // writes erase them.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 264u, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 268u, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 44u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 52u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 56u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 60u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 64u, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Releases the five resource/handle pairs of the object in register 4 and leaves all ten slots
    /// from +28 to +64 zero. For each pair, a nonzero handle goes to sub_004525B8 as register 4.
    /// Otherwise a nonzero resource goes to sub_0040DE70 with register 4 = 0x0058E710 and register
    /// 6 = 1. If both are zero, no call is made.
    /// </summary>
    public static unsafe void sub_00322628(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00322628u, ctx, ram)) return;
        // Reserves a 0x20-byte frame, keeping the caller's register 16 at sp+0x10 and the return
        // address at sp. Both are read back before returning, because the calls below overwrite
        // register 31.
        ctx->SetS32(29, ctx->GetS32(29) + -0x20);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The object pointer is kept in register 16 because registers 4 to 6 are reloaded as
        // arguments before each call. Every field access after a call goes through register 16.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
        // First pair: handle at +32, resource at +28. The resource path is taken only when the
        // handle is zero.
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            // Register 5 carries the resource word as the second argument. 0x00590000 minus 0x18F0
            // gives 0x0058E710 as the first argument, the same value sub_00322760 passes to
            // sub_0040D9C0.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            bool firstResourceEmpty = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(4, 0x00590000);
            if (!firstResourceEmpty)
            {
                ctx->SetS32(6, 1);
                // Register 31 is set to the address just after the call site before each direct
                // call, so the callee's OnReturn resumes at the right place.
                ctx->SetU64(31, 0x00322668u);
                ctx->SetS32(4, ctx->GetS32(4) + -0x18F0);
                sub_0040DE70(ctx, ram);
            }
        }
        else
        {
            ctx->SetU64(31, 0x0032264Cu);
            sub_004525B8(ctx, ram);
        }
        // The next pair's handle is read into register 4 before the previous pair's two slots are
        // cleared. The fields differ, so the clears cannot change that read.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(0));
        bool secondHandleEmpty = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(0));
        if (!secondHandleEmpty)
        {
            ctx->SetU64(31, 0x00322680u);
            sub_004525B8(ctx, ram);
        }
        else
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
            bool secondResourceEmpty = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(4, 0x00590000);
            if (!secondResourceEmpty)
            {
                ctx->SetS32(6, 1);
                ctx->SetU64(31, 0x003226A0u);
                ctx->SetS32(4, ctx->GetS32(4) + -0x18F0);
                sub_0040DE70(ctx, ram);
            }
        }
        // Third pair: handle at +48, resource at +44. From here the handle and resource offsets no
        // longer follow one fixed order.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetU32(0));
        bool thirdHandleEmpty = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, ctx->GetU32(0));
        if (!thirdHandleEmpty)
        {
            ctx->SetU64(31, 0x003226B8u);
            sub_004525B8(ctx, ram);
        }
        else
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u));
            bool thirdResourceEmpty = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(4, 0x00590000);
            if (!thirdResourceEmpty)
            {
                ctx->SetS32(6, 1);
                ctx->SetU64(31, 0x003226D8u);
                ctx->SetS32(4, ctx->GetS32(4) + -0x18F0);
                sub_0040DE70(ctx, ram);
            }
        }
        // Fourth pair: handle at +52, resource at +56, the reverse of the earlier layout.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 52u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44u, ctx->GetU32(0));
        bool fourthHandleEmpty = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48u, ctx->GetU32(0));
        if (!fourthHandleEmpty)
        {
            ctx->SetU64(31, 0x003226F0u);
            sub_004525B8(ctx, ram);
        }
        else
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56u));
            bool fourthResourceEmpty = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(4, 0x00590000);
            if (!fourthResourceEmpty)
            {
                ctx->SetS32(6, 1);
                ctx->SetU64(31, 0x00322710u);
                ctx->SetS32(4, ctx->GetS32(4) + -0x18F0);
                sub_0040DE70(ctx, ram);
            }
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 60u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52u, ctx->GetU32(0));
        bool fifthHandleEmpty = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56u, ctx->GetU32(0));
        if (!fifthHandleEmpty)
        {
            ctx->SetU64(31, 0x00322728u);
            sub_004525B8(ctx, ram);
        }
        else
        {
            // Fifth pair: handle at +60, resource at +64. Here register 6 is set to 1 before the
            // test and register 4 only inside it, but the arguments that reach sub_0040DE70 are
            // the same as for the other pairs.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u));
            bool fifthResourceEmpty = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(6, 1);
            if (!fifthResourceEmpty)
            {
                ctx->SetS32(4, 0x00590000);
                ctx->SetU64(31, 0x00322748u);
                ctx->SetS32(4, ctx->GetS32(4) + -0x18F0);
                sub_0040DE70(ctx, ram);
            }
        }
        // Clears the fifth pair last. Afterwards all words from +28 to +64 are zero whichever
        // branches ran.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 60u, ctx->GetU32(0));
        // Restores the caller's register 16 and return address and releases the frame before
        // returning.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x20);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Runs only when the word at +0 of the object in register 4 is zero. It first creates any
    /// missing handles, then dispatches through the object found at +24. If the word at +0 is
    /// nonzero, only the saved registers are restored.
    /// </summary>
    public static unsafe void sub_00322760(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00322760u, ctx, ram)) return;
        // Uses a 0x30-byte frame: return address at sp, register 17 at sp+0x10 and register 16 at
        // sp+0x20. Register 17 holds the object across all calls.
        ctx->SetS32(29, ctx->GetS32(29) + -0x30);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        bool hasOwner = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Register 16 has not been changed yet, so reloading it here only matters for the early
        // exit when +0 is nonzero.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        if (!hasOwner)
        {
            // Handle creation chain. For each pair, a nonzero resource in register 5 with a zero
            // handle calls sub_0040D9C0 (register 4 = 0x0058E710, register 5 = resource), and the
            // result in register 2 is stored as the handle. In every case register 5 is then
            // loaded with the next pair's resource.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
            if (ctx->GetU64(5) == ctx->GetU64(0))
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
            }
            else
            {
                // The resource from +28 is still in register 5, so it becomes the second argument.
                // The new handle is written to +32, the slot sub_00322628 checks first.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
                }
                else
                {
                    ctx->SetS32(4, 0x00590000);
                    ctx->SetU64(31, 0x003227A4u);
                    ctx->SetS32(4, ctx->GetS32(4) + -0x18F0);
                    sub_0040D9C0(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 32u, ctx->GetU32(2));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
                }
            }
            // Second pair: resource +36, handle +40. Example: with +36 = 0x1000 and +40 = 0,
            // sub_0040D9C0 is called and its result is stored at +40.
            if (ctx->GetU64(5) == ctx->GetU64(0))
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
                }
                else
                {
                    ctx->SetS32(4, 0x00590000);
                    ctx->SetU64(31, 0x003227CCu);
                    ctx->SetS32(4, ctx->GetS32(4) + -0x18F0);
                    sub_0040D9C0(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 40u, ctx->GetU32(2));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
                }
            }
            if (ctx->GetU64(5) == ctx->GetU64(0))
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 56u));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48u));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 56u));
                }
                else
                {
                    ctx->SetS32(4, 0x00590000);
                    ctx->SetU64(31, 0x003227F4u);
                    ctx->SetS32(4, ctx->GetS32(4) + -0x18F0);
                    sub_0040D9C0(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48u, ctx->GetU32(2));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 56u));
                }
            }
            // Fourth pair: resource +56, handle +52, matching the reversed order used in
            // sub_00322628.
            if (ctx->GetU64(5) == ctx->GetU64(0))
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 64u));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 52u));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 64u));
                }
                else
                {
                    ctx->SetS32(4, 0x00590000);
                    ctx->SetU64(31, 0x0032281Cu);
                    ctx->SetS32(4, ctx->GetS32(4) + -0x18F0);
                    sub_0040D9C0(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 52u, ctx->GetU32(2));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 64u));
                }
            }
            // Fifth pair: resource +64, handle +60. Whichever path runs, register 5 ends up
            // holding the object pointer from +24.
            if (ctx->GetU64(5) == ctx->GetU64(0))
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 60u));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
                }
                else
                {
                    ctx->SetS32(4, 0x00590000);
                    ctx->SetU64(31, 0x00322844u);
                    ctx->SetS32(4, ctx->GetS32(4) + -0x18F0);
                    sub_0040D9C0(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 60u, ctx->GetU32(2));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
                }
            }
            // Indirect dispatch. The object at +24 points at +80 to a table. The signed 16-bit
            // value at +200 of that table is added to the object pointer to form register 4, and
            // the word at +204 is the call target. Example: object 0x2000 with -8 at +200 gives
            // register 4 = 0x1FF8.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 80u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 200u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 204u));
            uint handlerAddress = ctx->GetU32(2);
            ctx->SetU64(31, 0x00322860u);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(handlerAddress, ctx, ram);
            // The handler's result goes into register 16, which sub_003490A0 (called with the
            // object) must not disturb. Its +16 word is tested afterwards.
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0032286Cu);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003490A0(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
            // Both branches below load the word at +236 of the object at +24 into register 4 and
            // call sub_001DA268. A zero result ends the function.
            bool isActive = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
            if (!isActive)
            {
                ctx->SetU64(31, 0x00322880u);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 236u));
                sub_001DA268(ctx, ram);
                bool checkFailed = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                if (!checkFailed)
                {
                    ctx->SetU64(31, 0x00322890u);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    // sub_00324130 is called with the object and a zero second argument. After it
                    // returns, +24 is read again and not taken from a register.
                    sub_00324130(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                    ctx->SetU64(31, 0x003228A0u);
                    // Register 16 now points at the object found at +20 of the +24 object.
                    // sub_0034EAB0 receives the address of its +0x4F0 area, and +0x734 holds a
                    // state value.
                    ctx->SetS32(4, ctx->GetS32(16) + 0x4F0);
                    sub_0034EAB0(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x734u));
                    ctx->SetS32(2, 1);
                    // State transitions: 1 becomes 5, and 0, 5 and 7 stay as they are. Any other
                    // value becomes 7. Example: state 3 is set to 7. Whenever the state changes,
                    // the word at +0x73C is cleared as well.
                    bool stateNotOne = !(ctx->GetU64(3) == ctx->GetU64(2));
                    ctx->SetS32(2, 5);
                    if (!stateNotOne)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x73Cu, ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x734u, ctx->GetU32(2));
                    }
                    else if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                    {
                        bool stateIsFive = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetS32(2, 7);
                        if (!stateIsFive && !(ctx->GetU64(3) == ctx->GetU64(2)))
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x734u, ctx->GetU32(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x73Cu, ctx->GetU32(0));
                        }
                    }
                }
                // Register 16 was reused above, so the caller's value is reloaded from sp+0x20.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
            }
            else
            {
                ctx->SetU64(31, 0x003228E8u);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 236u));
                sub_001DA268(ctx, ram);
                bool otherCheckFailed = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
                if (!otherCheckFailed)
                {
                    // This active path does anything further only when +28 is nonzero. It then
                    // replaces register 17 with the object at +20 of the +24 object, which the
                    // final restore from sp+0x10 undoes.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
                        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x734u));
                        // Only state 0 is changed here. Register 16 is loaded with 10 before
                        // sub_0034EAB0 and stored to +0x734 after it, so the callee must leave
                        // register 16 intact. The caller's register 16 is then reloaded.
                        if (ctx->GetU64(3) == ctx->GetU64(0))
                        {
                            ctx->SetS32(4, ctx->GetS32(17) + 0x4F0);
                            ctx->SetU64(31, 0x0032291Cu);
                            ctx->SetS32(16, 10);
                            sub_0034EAB0(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x734u, ctx->GetU32(16));
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
                        }
                    }
                }
            }
        }
        // Restores register 17, the return address and the stack pointer on every path, including
        // the early exit when +0 is nonzero.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x30);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Expects register 4 to hold the context block and register 5 a node address; it writes
    /// nothing to register 2 as a result, and its only lasting effects are the two best-match words
    /// it may update in the context block.
    /// </summary>
    public static unsafe void sub_003BD118(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, including the frame setup, so no
        // register or memory is changed here.
        if (RuntimeDispatcher.CheckEntry(3920152u, ctx, ram)) return;

        // Adding 0xFFFFFF90 subtracts 112, which opens the frame; the +0x70 before returning
        // closes it again.
        ctx->SetS32(29, (int)((ctx->GetU32(29) + 0xFFFFFF90u)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        // The node address moves from argument register 5 into saved register 19, and the context
        // moves from register 4 into register 18 a few steps later, so both survive the recursive
        // calls below.
        ctx->SetU64(19, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        // The return address is saved at sp+16 because each recursive call overwrites register 31.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // The halfword at node+0x3A is a child mask with one bit per slot 0 to 15; a zero mask
        // skips the child loop entirely.
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 0x3Au));
        bool noChildren = ctx->GetU64(2) == (ctx->GetU64(0));
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        if (!noChildren)
        {
            // Register 17 is the slot index, starting at 0. Register 20 holds the node stride 72.
            // Register 16 points at the first 16-bit child index at node+0x1A.
            ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(20, 72);
            ctx->SetS32(16, (int)((ctx->GetU32(19) + 0x1Au)));
            bool loop = false;
            do
            {
                // The mask is read again from memory on every pass, so a change a recursive call
                // makes to it affects later slots. Shifting right by the slot index and masking
                // with 1 tests bit i; for example, mask 0x0005 selects slots 0 and 2.
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 0x3Au));
                ctx->SetS32(2, ctx->GetS32(2) >> (int)(ctx->GetU32(17) & 31));
                ctx->SetU64(2, (ctx->GetU64(2) & 1ul));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(17, (int)((ctx->GetU32(17) + 0x1u)));
                }
                else
                {
                    // Slot i's child index is the halfword at node+0x1A+2*i.
                    ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16)));
                    bool noChild = ctx->GetU64(3) == (ctx->GetU64(0));
                    // The product is computed for every set bit, even when it goes unused. It is
                    // also copied into LO and HI the way a hardware multiply leaves them, and only
                    // its low 32 bits serve as the byte offset.
                    var product = (long)ctx->GetS32(3) * ctx->GetS32(20);
                    ctx->LO = unchecked((ulong)(int)product);
                    ctx->HI = unchecked((ulong)(int)((int)(product >> 32)));
                    ctx->SetS32(3, (int)(product));
                    if (!noChild)
                    {
                        // Child address = the word at context+4104 plus index*72; for example,
                        // index 3 gives that word plus 216.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4104u));
                        ctx->SetS32(5, (int)((ctx->GetU32(2)) + (ctx->GetU32(3))));
                    }
                    else
                    {
                        // A zero child index passes 0 as the node argument instead of an address.
                        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                    }
                    // Register 4 is reloaded from register 18 before every call, because argument
                    // registers are not preserved across calls.
                    ctx->SetU64(31, 0x3bd188u);
                    ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                    sub_003BD118(ctx, ram);
                    ctx->SetS32(17, (int)((ctx->GetU32(17) + 0x1u)));
                }
                // The loop runs slots 0 to 15 whichever bits are set. Register 16 advances by 2 on
                // every pass, including skipped slots, so it stays on slot i's index.
                ctx->SetU64(2, (uint)(ctx->GetU64(17) < 16ul ? 1 : 0));
                loop = !(ctx->GetU64(2) == (ctx->GetU64(0)));
                ctx->SetS32(16, (int)(ctx->GetU32(16) + 2u));
            }
            while (loop);
        }
        // A nonzero word at node+0x14 enables the distance test for this node; zero goes straight
        // to the epilogue. Because this comes after the loop, children are always tested before
        // their parent.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x14u));
        bool noTarget = ctx->GetU64(2) == (ctx->GetU64(0));
        ctx->SetS32(3, (int)((ctx->GetU32(18) + 8288)));
        if (!noTarget)
        {
            // The byte at node+0x45 selects a 16-byte entry at context + 4192 + byte*16; for
            // example, byte 2 gives context+4224. Its four floats are compared with the four
            // reference floats at context+8288.
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 0x45u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
            ctx->SetS32(2, (int)(((uint)ctx->GetS32(2)) << 4));
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8288u));
            ctx->SetS32(2, (int)((ctx->GetU32(2) + 4192)));
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
            ctx->SetS32(2, (int)(((uint)ctx->GetS32(18)) + ctx->GetU32(2)));
            ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            // Per-component differences, entry minus reference: F3 for word 0, F1 for word 1, F0
            // for word 2 and F4 for word 3.
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[2]);
            ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[5]);
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[6]);
            ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8304u));
            ctx->F[5] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
            // The four differences are also stored in component order in the frame's lowest 16
            // bytes, sp+0 to sp+12.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(1));
            ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(0));
            ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[7]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
            // F2 accumulates the sum of the four squared differences, giving a four-component
            // squared distance with no square root taken.
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
            // This is a strict less-than against the best value at context+8304, so on a tie the
            // node tested earlier keeps its place.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[8]);
            bool notCloser = !ctx->Cop1Condition;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetFpuBits(4));
            if (!notCloser)
            {
                // A closer node replaces the best distance and records its selector byte at
                // context+0x105C (4188). The byte is read again because register 2 was overwritten
                // by the address arithmetic.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8304u, ctx->GetFpuBits(2));
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 0x45u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x105Cu, ctx->GetU32(2));
            }
        }
        // Registers 16 to 20 and the return address are reloaded from the offsets they were saved
        // at, and then the 112-byte frame is released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, (int)(ctx->GetU32(29) + 0x70u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Builds the object at 0x52B460 once. On every call it returns that address in register 2 and
    /// also writes it to 0x52E960.
    /// </summary>
    public static unsafe void sub_003BD250(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3920464u, ctx, ram)) return;

        ctx->SetS32(29, (int)((ctx->GetU32(29) + 0xFFFFFF90)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
        // Register 21 keeps 0x530000 across the calls below so that the flag address,
        // 0x530000+0xFFFFB9D8 = 0x52B9D8, can be reached again for the write that sets the flag.
        ctx->SetS32(21, (int)(0x53u << 16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        // A nonzero word at 0x52B9D8 means construction already happened, and control goes
        // straight to the epilogue.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0xFFFFB9D8u));
        ctx->SetS32(18, (int)(0x53u << 16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        bool isReady = !(ctx->GetU64(2) == (ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        if (!isReady)
        {
            ctx->SetS32(17, (int)(0x53u << 16));
            ctx->SetS32(2, (int)(0x50u << 16));
            // A second flag at 0x52B458 guards a shared object at 0x52AEE0 that all three routines
            // check; whichever of them runs first with that flag at zero builds it.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xFFFFB458u));
            ctx->SetS32(20, (int)((ctx->GetU32(18) + 0xFFFFB460)));
            ctx->SetS32(19, (int)((ctx->GetU32(2) + 0xFFFFDAA8)));
            bool isBaseReady = !(ctx->GetU64(3) == (ctx->GetU64(0)));
            ctx->SetS32(16, (int)(0x53u << 16));
            if (!isBaseReady)
            {
                // Shared build: register 4 = 0x52AEE0, register 5 = 0x4FDA98, registers 6 to 9 =
                // zero. After that, the flag at 0x52B458 is set to 1 and sub_0047D090 is called
                // with 0x3BF758.
                ctx->SetS32(5, (int)(0x50u << 16));
                ctx->SetS32(4, (int)((ctx->GetU32(16) + 0xFFFFAEE0)));
                ctx->SetS32(5, (int)((ctx->GetU32(5) + 0xFFFFDA98)));
                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x3bd2bcu);
                ctx->SetU64(9, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_003BFA58(ctx, ram);
                ctx->SetS32(2, 1);
                ctx->SetS32(4, (int)(0x3Cu << 16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0xFFFFB458u, ctx->GetU32(2));
                ctx->SetU64(31, 0x3bd2d0u);
                ctx->SetS32(4, (int)((ctx->GetU32(4) + 0xFFFFF758)));
                sub_0047D090(ctx, ram);
            }
            // 0x52AEE0 is stored at 0x52E95C on every construction path, whether or not the shared
            // object was built just now.
            ctx->SetS32(16, (int)((ctx->GetU32(16) + 0xFFFFAEE0)));
            ctx->SetS32(2, (int)(0x53u << 16));
            ctx->SetU64(31, 0x3bd2e0u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0xFFFFE95Cu, ctx->GetU32(16));
            // The next object in the chain is handled before this one, and the value it leaves in
            // register 2 becomes the sixth argument (register 9) below.
            sub_003BD340(ctx, ram);
            // Arguments: register 4 = 0x52B460, register 5 = 0x4FDAA8, register 8 = 0x52AEE0, and
            // registers 6 and 7 = zero.
            ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
            ctx->SetU64(8, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(9, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x3bd2fcu);
            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_003BFA58(ctx, ram);
            ctx->SetS32(3, 1);
            ctx->SetS32(4, (int)(0x3Cu << 16));
            // The done flag is set to 1 only after sub_003BFA58 returns; then sub_0047D090 is
            // called with 0x3BF7F8.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 0xFFFFB9D8u, ctx->GetU32(3));
            ctx->SetU64(31, 0x3bd310u);
            ctx->SetS32(4, (int)((ctx->GetU32(4) + 0xFFFFF7F8)));
            sub_0047D090(ctx, ram);
        }
        // Both paths meet here with register 2 = 0x52B460 as the result. Register 3 is not in the
        // saved set, so the store to 0x52E960 after the reloads still uses 0x530000.
        ctx->SetS32(2, (int)((ctx->GetU32(18) + 0xFFFFB460)));
        ctx->SetS32(3, (int)(0x53u << 16));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0xFFFFE960u, ctx->GetU32(2));
        ctx->SetS32(29, (int)(ctx->GetU32(29) + 0x70u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Follows the same steps as sub_003BD250 for the object at 0x52B9E0, with done flag 0x52BF58,
    /// result slot 0x52E964, second argument 0x4FDAB8 and next link sub_003BD430.
    /// </summary>
    public static unsafe void sub_003BD340(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3920704u, ctx, ram)) return;

        ctx->SetS32(29, (int)((ctx->GetU32(29) + 0xFFFFFF90)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
        ctx->SetS32(21, (int)(0x53u << 16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        // 0x530000+0xFFFFBF58 = 0x52BF58; a nonzero word there skips construction.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0xFFFFBF58u));
        ctx->SetS32(18, (int)(0x53u << 16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        bool isReady = !(ctx->GetU64(2) == (ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        if (!isReady)
        {
            ctx->SetS32(17, (int)(0x53u << 16));
            ctx->SetS32(2, (int)(0x50u << 16));
            // This reads the same shared-object flag at 0x52B458 as the other two routines, so the
            // shared build runs at most once while that flag stays 1.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xFFFFB458u));
            ctx->SetS32(20, (int)((ctx->GetU32(18) + 0xFFFFB9E0)));
            ctx->SetS32(19, (int)((ctx->GetU32(2) + 0xFFFFDAB8)));
            bool isBaseReady = !(ctx->GetU64(3) == (ctx->GetU64(0)));
            ctx->SetS32(16, (int)(0x53u << 16));
            if (!isBaseReady)
            {
                ctx->SetS32(5, (int)(0x50u << 16));
                ctx->SetS32(4, (int)((ctx->GetU32(16) + 0xFFFFAEE0)));
                ctx->SetS32(5, (int)((ctx->GetU32(5) + 0xFFFFDA98)));
                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x3bd3acu);
                ctx->SetU64(9, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_003BFA58(ctx, ram);
                ctx->SetS32(2, 1);
                ctx->SetS32(4, (int)(0x3Cu << 16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0xFFFFB458u, ctx->GetU32(2));
                ctx->SetU64(31, 0x3bd3c0u);
                ctx->SetS32(4, (int)((ctx->GetU32(4) + 0xFFFFF758)));
                sub_0047D090(ctx, ram);
            }
            ctx->SetS32(16, (int)((ctx->GetU32(16) + 0xFFFFAEE0)));
            ctx->SetS32(2, (int)(0x53u << 16));
            ctx->SetU64(31, 0x3bd3d0u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0xFFFFE95Cu, ctx->GetU32(16));
            // The register 2 value this call leaves becomes register 9 for this routine's
            // sub_003BFA58 call.
            sub_003BD430(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
            ctx->SetU64(8, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(9, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x3bd3ecu);
            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_003BFA58(ctx, ram);
            ctx->SetS32(3, 1);
            ctx->SetS32(4, (int)(0x3Cu << 16));
            // The flag is set after construction, followed by a call to sub_0047D090 with
            // 0x3C0000+0xFFFFF820 = 0x3BF820.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 0xFFFFBF58u, ctx->GetU32(3));
            ctx->SetU64(31, 0x3bd400u);
            ctx->SetS32(4, (int)((ctx->GetU32(4) + 0xFFFFF820)));
            sub_0047D090(ctx, ram);
        }
        // Register 2 = 0x52B9E0 is both the result and the value stored at 0x52E964; sub_003BD250
        // receives it as its register 9 argument.
        ctx->SetS32(2, (int)((ctx->GetU32(18) + 0xFFFFB9E0)));
        ctx->SetS32(3, (int)(0x53u << 16));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0xFFFFE964u, ctx->GetU32(2));
        ctx->SetS32(29, (int)(ctx->GetU32(29) + 0x70u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Follows the same steps for the object at 0x52BF60, with done flag 0x52C4D8, result slot
    /// 0x52E968, second argument 0x4FDAC8 and next link sub_003BD520.
    /// </summary>
    public static unsafe void sub_003BD430(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3920944u, ctx, ram)) return;

        ctx->SetS32(29, (int)((ctx->GetU32(29) + 0xFFFFFF90)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
        ctx->SetS32(21, (int)(0x53u << 16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        // 0x530000+0xFFFFC4D8 = 0x52C4D8; a nonzero word there skips construction.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0xFFFFC4D8u));
        ctx->SetS32(18, (int)(0x53u << 16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        bool isReady = !(ctx->GetU64(2) == (ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        if (!isReady)
        {
            ctx->SetS32(17, (int)(0x53u << 16));
            ctx->SetS32(2, (int)(0x50u << 16));
            // This reads the shared-object flag at 0x52B458 again; if an earlier routine in the
            // chain already set it, the shared build is skipped here.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xFFFFB458u));
            ctx->SetS32(20, (int)((ctx->GetU32(18) + 0xFFFFBF60)));
            ctx->SetS32(19, (int)((ctx->GetU32(2) + 0xFFFFDAC8)));
            bool isBaseReady = !(ctx->GetU64(3) == (ctx->GetU64(0)));
            ctx->SetS32(16, (int)(0x53u << 16));
            if (!isBaseReady)
            {
                ctx->SetS32(5, (int)(0x50u << 16));
                ctx->SetS32(4, (int)((ctx->GetU32(16) + 0xFFFFAEE0)));
                ctx->SetS32(5, (int)((ctx->GetU32(5) + 0xFFFFDA98)));
                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x3bd49cu);
                ctx->SetU64(9, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_003BFA58(ctx, ram);
                ctx->SetS32(2, 1);
                ctx->SetS32(4, (int)(0x3Cu << 16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0xFFFFB458u, ctx->GetU32(2));
                ctx->SetU64(31, 0x3bd4b0u);
                ctx->SetS32(4, (int)((ctx->GetU32(4) + 0xFFFFF758)));
                sub_0047D090(ctx, ram);
            }
            ctx->SetS32(16, (int)((ctx->GetU32(16) + 0xFFFFAEE0)));
            ctx->SetS32(2, (int)(0x53u << 16));
            ctx->SetU64(31, 0x3bd4c0u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0xFFFFE95Cu, ctx->GetU32(16));
            // Whatever sub_003BD520 leaves in register 2 becomes register 9 for the sub_003BFA58
            // call below.
            sub_003BD520(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
            ctx->SetU64(8, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(9, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x3bd4dcu);
            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_003BFA58(ctx, ram);
            ctx->SetS32(3, 1);
            ctx->SetS32(4, (int)(0x3Cu << 16));
            // The flag is set after construction, followed by a call to sub_0047D090 with
            // 0x3C0000+0xFFFFF848 = 0x3BF848.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 0xFFFFC4D8u, ctx->GetU32(3));
            ctx->SetU64(31, 0x3bd4f0u);
            ctx->SetS32(4, (int)((ctx->GetU32(4) + 0xFFFFF848)));
            sub_0047D090(ctx, ram);
        }
        // Register 2 = 0x52BF60 is both the result and the value stored at 0x52E968; sub_003BD340
        // receives it as its register 9 argument.
        ctx->SetS32(2, (int)((ctx->GetU32(18) + 0xFFFFBF60)));
        ctx->SetS32(3, (int)(0x53u << 16));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0xFFFFE968u, ctx->GetU32(2));
        ctx->SetS32(29, (int)(ctx->GetU32(29) + 0x70u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

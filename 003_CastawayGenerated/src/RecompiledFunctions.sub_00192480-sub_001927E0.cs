/*
 * Eight routines that run against an emulated MIPS-style register file (CpuContext) and PS2 RAM.
 * Arguments pass mainly in registers 4–7, with register 8 also used in two calls. Each routine
 * returns through register 31 and keeps any callee-saved registers 16–19 it uses in a frame carved
 * below the stack pointer in register 29. They read and write fields at fixed byte offsets of
 * structures whose addresses arrive in registers, and hand work on to other sub_ routines, or once
 * to a target fetched from memory through RuntimeDispatcher.CallIndirect. Offsets such as +704 and
 * +880 of the structure in register 4 recur across routines, and sub_00192638 ends by calling
 * sub_00192698, which repeats its +880/+36 test. Every routine opens with
 * RuntimeDispatcher.CheckEntry and closes with RuntimeDispatcher.OnReturn on register 31.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Calls sub_00182210 with its incoming arguments, then maps the 32-bit field at +888 of the
    /// structure in register 4 onto the field at +960: 2 becomes 1, 3 becomes 2, and every other
    /// value leaves 0 there.
    /// </summary>
    public static unsafe void sub_00192480(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body, including frame setup and OnReturn, is
        // skipped; the same guard opens every routine below.
        if (RuntimeDispatcher.CheckEntry(0x00192480, ctx, ram)) return;
        // Adding 0xFFFFFFE0 as a signed int subtracts 32, reserving the frame that the +32 at the
        // end releases.
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)0xFFFFFFE0))));
        // Register 16 is saved as a full 128-bit vector so its upper half survives too; the return
        // address needs only 64 bits.
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        // Register 31 receives the resume address for the following call, which the callee's
        // closing OnReturn reads.
        ctx->SetU64(31, 1647764UL);
        // Adding register 0, which reads as zero, is a plain copy: the structure pointer moves
        // into callee-saved register 16 because register 4 may be overwritten by sub_00182210.
        ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        sub_00182210(ctx, ram);
        // The load is sign-extended, so the signed < 3 test on the next lines sends any negative
        // value down the path that writes 0.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 888))));
        ctx->SetS32(5, 2);
        // p0 selects the value-2 case, while register 2 separately records value < 3 for the
        // nested test.
        bool p0 = ctx->GetU64(3) == ctx->GetU64(5);
        ctx->SetU64(2, unchecked((ctx->GetS64(3) < 3) ? 1UL : 0UL));
        if (!p0)
        {
            // Reached with a value other than 2; if it is also below 3 (0, 1 or negative) the
            // field at +960 is cleared.
            bool p1 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 1);
            if (p1)
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 960), ctx->GetU32(0));
            }
            else
            {
                // From here the value is at least 3; for example, 3 at +888 stores register 5's 2
                // into +960.
                ctx->SetS32(4, 3);
                bool p2 = ctx->GetU64(3) == ctx->GetU64(4);
                ctx->SetS32(2, 4);
                if (p2)
                {
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 960), ctx->GetU32(5));
                }
                else if (ctx->GetU64(3) == ctx->GetU64(2))
                {
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 960), ctx->GetU32(4));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 960), ctx->GetU32(0));
                }
                else
                {
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 960), ctx->GetU32(0));
                }
            }
        }
        else
        {
            // The value-2 case stores 1.
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 960), ctx->GetU32(2));
        }
        // The epilogue restores register 16 and the return address before releasing the frame, so
        // the caller sees register 16 unchanged.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 32)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores a fixed constant at +20 of the structure in register 4 and calls sub_001955A8 with
    /// that structure and a zero second argument. Only when bit 0 of the incoming register 5 is
    /// set, it then passes whatever sub_003BD250 leaves in register 2, plus the structure, to
    /// sub_003BFF60.
    /// </summary>
    public static unsafe void sub_001924F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001924F0, ctx, ram)) return;
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)0xFFFFFFD0))));
        ctx->SetS32(2, 4915200);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        // Completes the two-step build of 0x004B3270 (4915200 + 12912); the register 16 and 17
        // stores in between do not touch register 2.
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + 12912)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        // Register 16 keeps the incoming register 5 and register 17 the incoming register 4, so
        // both survive the calls.
        ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(5) + ctx->GetU64(0))));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(17, (ulong)((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 20), ctx->GetU32(2));
        ctx->SetU64(31, 1647900UL);
        // Zeroes register 5, the second argument of sub_001955A8.
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        sub_001955A8(ctx, ram);
        // Only bit 0 of the incoming register 5 decides the branch: 1 or 3 takes it, 0 or 2 skips
        // it.
        ctx->SetU64(16, ctx->GetU64(16) & 1UL);
        bool p0 = ctx->GetU64(16) == ctx->GetU64(0);
        // Register 16 is restored before the branch because its flag is already held in p0; the
        // taken branch reloads it again after its calls.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        if (!p0)
        {
            ctx->SetU64(31, 1647920UL);
            sub_003BD250(ctx, ram);
            // sub_003BD250's result in register 2 becomes the first argument, and the saved
            // structure pointer the second, of sub_003BFF60.
            ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
            ctx->SetU64(31, 1647932UL);
            ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
            sub_003BFF60(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 48)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Reads a count at +24 of the block pointed to by +748 of the structure in register 4. For
    /// each index below that count, it adds the three floats at register 5's address to the floats
    /// at +48, +52 and +56 of the element sub_00404108 returns. A null +748 pointer or a zero count
    /// skips the loop.
    /// </summary>
    public static unsafe void sub_00192550(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00192550, ctx, ram)) return;
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)0xFFFFFFB0))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(19));
        ctx->SetU64(17, (ulong)((ulong)(ctx->GetU64(5) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(16));
        ctx->SetU64(19, (ulong)((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        // A null pointer at +748 leaves the count in register 18 at zero, which is why the count
        // load is guarded.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 748))));
        bool p0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(18, (ulong)((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        if (!p0)
        {
            ctx->SetS32(18, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 24))));
        }
        // The do-while runs at least once, so this zero test is what keeps a zero count from
        // making any call; register 16 is the running index.
        bool p1 = ctx->GetU64(18) == ctx->GetU64(0);
        ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        if (!p1)
        {
            bool p2;
            do
            {
                // Each pass calls sub_00404108 with register 4 = structure + 704 and register 5 =
                // current index, then updates the element whose address it leaves in register 2.
                ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                ctx->SetU64(31, 1648020UL);
                ctx->SetS32(4, unchecked((int)(ctx->GetS32(19) + 704)));
                sub_00404108(ctx, ram);
                ctx->SetS32(16, unchecked((int)(ctx->GetS32(16) + 1)));
                ctx->SetFpuBits(1, unchecked((uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17)))));
                ctx->SetS32(3, unchecked((int)(ctx->GetS32(2) + 48)));
                ctx->SetFpuBits(0, unchecked((uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 48))));
                // The continue flag is an unsigned compare of the already incremented index; with
                // a count of 3 the calls see indices 0, 1 and 2, and the loop stops when the index
                // reaches 3.
                ctx->SetU64(4, (ulong)((ctx->GetU64(16) < ctx->GetU64(18)) ? 1UL : 0UL));
                // Sums go through Ps2Float.Add and are stored back as raw bits at element + 48.
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 48), ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, unchecked((uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4))));
                // Register 3 = element + 48, so +4 and +8 here address element offsets 52 and 56,
                // paired with vector offsets 4 and 8.
                ctx->SetFpuBits(0, unchecked((uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4))));
                ctx->SetFpuBits(2, unchecked((uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 8))));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4), ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, unchecked((uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8))));
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
                p2 = !(ctx->GetU64(4) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 8), ctx->GetFpuBits(2));
            } while (p2);
        }
        // Restores all four callee-saved registers and the return address before freeing the
        // 80-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 80)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Hands the 16 scratch bytes at the bottom of its frame to two calls. First it passes them to
    /// sub_003DD348, along with the three floats at register 5's address in FPU registers 12–14,
    /// the middle one negated. Then it passes them to sub_003DD280, along with the address +576 of
    /// the structure in register 4.
    /// </summary>
    public static unsafe void sub_001925F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001925F0, ctx, ram)) return;
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)0xFFFFFFD0))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
        ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        // Register 4 = stack pointer, so the first argument points at frame bytes 0–15; the return
        // address sits above them at +16.
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(29) + ctx->GetU64(0))));
        ctx->SetFpuBits(13, unchecked((uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4))));
        ctx->SetFpuBits(14, unchecked((uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8))));
        // Only the second component is negated: (1, 2, 3) is passed as 1, −2, 3.
        ctx->F[13] = Ps2Float.Neg(ctx->F[13]);
        ctx->SetU64(31, 1648152UL);
        ctx->SetFpuBits(12, unchecked((uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5)))));
        sub_003DD348(ctx, ram);
        // Register 16 still holds the structure pointer after sub_003DD348, which is why it was
        // copied before the call.
        ctx->SetS32(5, unchecked((int)(ctx->GetS32(16) + 576)));
        ctx->SetU64(31, 1648164UL);
        // Register 4 is reset to the scratch area because the first call may have changed it.
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(29) + ctx->GetU64(0))));
        sub_003DD280(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 48)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Does nothing beyond its frame when the word at +36 of the block pointed to by +880 is zero.
    /// Otherwise it calls sub_003ED388 on the structure's +704 area with that word, 6 and 0, and
    /// copies the word at +152 of the block pointed to by +72 into +800 (704 + 96). It then calls
    /// sub_00192698 on the same structure.
    /// </summary>
    public static unsafe void sub_00192638(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00192638, ctx, ram)) return;
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)0xFFFFFFD0))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        ctx->SetU64(17, (ulong)((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 880))));
        // This word is both the zero test and, unchanged, the second argument of sub_003ED388.
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 36))));
        bool p0 = ctx->GetU64(5) == ctx->GetU64(0);
        // Register 16 = structure + 704 is set before the branch so it survives sub_003ED388 and
        // serves as the base of the +96 store.
        ctx->SetS32(16, unchecked((int)(ctx->GetS32(17) + 704)));
        if (!p0)
        {
            ctx->SetS32(6, 6);
            ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
            ctx->SetU64(31, 1648236UL);
            ctx->SetU64(7, (ulong)((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
            sub_003ED388(ctx, ram);
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 72))));
            ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
            // The word moves through FPU register 0 as raw bits, so it is copied without
            // conversion.
            ctx->SetFpuBits(0, unchecked((uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 152))));
            ctx->SetU64(31, 1648256UL);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 96), ctx->GetFpuBits(0));
            // Register 4 was reset to the structure itself because sub_00192698 reads +880 from it
            // again.
            sub_00192698(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 48)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Repeats the +880 → +36 nonzero test; when it passes, calls sub_003F2C60 with the structure's
    /// +704 area, 256, 0, the constant 0x00119E28 and the structure itself in registers 4 through
    /// 8.
    /// </summary>
    public static unsafe void sub_00192698(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00192698, ctx, ram)) return;
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)0xFFFFFFF0))));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 880))));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 36))));
        bool p0 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(7, 1179648);
        if (!p0)
        {
            // Register 8 takes the structure pointer before register 4 is advanced by 704, so the
            // callee receives both.
            ctx->SetU64(8, (ulong)((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
            // Adding 4294942248 cast to int subtracts 25048: 1179648 − 25048 = 1154600, i.e.
            // 0x00119E28.
            ctx->SetS32(7, unchecked((int)(ctx->GetS32(7) + 4294942248u)));
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + 704)));
            ctx->SetS32(5, 256);
            ctx->SetU64(31, 1648328UL);
            ctx->SetU64(6, (ulong)((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
            sub_003F2C60(ctx, ram);
        }
        // No callee-saved register is used, so only the return address is restored from the
        // 16-byte frame.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 16)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores register 5 into the word at +928 of the structure in register 4; with no frame it
    /// returns straight through register 31.
    /// </summary>
    public static unsafe void sub_001926D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001926D8, ctx, ram)) return;
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 928), ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Acts only when the word at +44 of a block is nonzero; the block is register 7 when nonzero,
    /// else structure + 28. It then builds a 60-byte record in its frame and calls sub_00182950
    /// with the structure, register 5, the record, a flag and the block. The flag is 1 when the
    /// float at +0 of the structure is below 1.0. When the flag is 0, sub_00195988 runs before that
    /// call and sub_00195AE8 after it.
    /// </summary>
    public static unsafe void sub_001926E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001926E0, ctx, ram)) return;
        // 144-byte frame: bytes 0–59 hold the record, +64 the return address, and +80 to +128
        // registers 19, 18, 17 and 16.
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)0xFFFFFF70))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetVec(16));
        ctx->SetU64(17, (ulong)((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(18));
        ctx->SetS32(16, unchecked((int)(ctx->GetS32(17) + 28)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(19));
        // A nonzero register 7 overrides the default block; register 7 = 0 leaves register 16 =
        // structure + 28.
        if (ctx->GetU64(7) != 0)
        {
            ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(7))));
        }
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetU64(31));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 44))));
        // A zero word at +44 skips every call and only restores registers.
        bool p0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(18, (ulong)((ulong)(ctx->GetU64(5) + ctx->GetU64(0))));
        if (!p0)
        {
            ctx->SetFpuBits(0, unchecked((uint)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17)))));
            // 1065353216 is 0x3F800000, the single-precision bit pattern of 1.0; it is the
            // comparison bound and is also stored in the record at +36.
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
            bool p1 = ctx->Cop1Condition;
            // Register 19 becomes the flag: a structure float of 0.5 gives 1, and 1.0 gives 0.
            ctx->SetS32(19, 1);
            if (!p1)
            {
                ctx->SetU64(19, (ulong)((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
            }
            ctx->SetS32(2, 1572864);
            ctx->SetS32(3, 8192);
            // Adding 4294951416 as int subtracts 15880: 1572864 − 15880 = 1556984, i.e.
            // 0x0017C1F8, stored in the record at +40.
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + 4294951416u)));
            ctx->SetS32(4, 4);
            // Record as filled: +4 = 8192, +20 and +52 = block, +32 = structure, +36 = 1.0, +40 =
            // 0x0017C1F8, +44 = incoming register 6, +56 = 4, and +0, +8, +12, +16, +24, +28 and
            // +48 = 0.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36), ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 56), ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 40), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 44), ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 28), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20), ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU32(17));
            bool p2 = !(ctx->GetU64(19) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 52), ctx->GetU32(16));
            if (!p2)
            {
                // With flag 0, sub_00195988 runs first on the structure, the saved register 5 and
                // the block.
                ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
                ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(18) + ctx->GetU64(0))));
                ctx->SetU64(31, 1648532UL);
                ctx->SetU64(6, (ulong)((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                sub_00195988(ctx, ram);
            }
            // sub_00182950 gets the structure in register 4, the saved register 5 in 5, the record
            // address in 6, the flag in 7 and the block in 8.
            ctx->SetU64(8, (ulong)((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
            ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
            ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(18) + ctx->GetU64(0))));
            ctx->SetU64(6, (ulong)((ulong)(ctx->GetU64(29) + ctx->GetU64(0))));
            ctx->SetU64(31, 1648556UL);
            ctx->SetU64(7, (ulong)((ulong)(ctx->GetU64(19) + ctx->GetU64(0))));
            sub_00182950(ctx, ram);
            // The flag lives in callee-saved register 19, so the decision after the call matches
            // the one before it.
            bool p3 = !(ctx->GetU64(19) == ctx->GetU64(0));
            // Register 16 is restored early since the block is no longer needed; the branch
            // reloads it after its call.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
            if (!p3)
            {
                ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
                ctx->SetU64(31, 1648576UL);
                ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(18) + ctx->GetU64(0))));
                sub_00195AE8(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
            }
        }
        else
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 144)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Resolves an object through a chain of pointers, makes an indirect call through a table
    /// attached to it, then calls sub_0041EAC0 with the incoming register 5 and the word at +12 of
    /// the block in incoming register 6.
    /// </summary>
    public static unsafe void sub_001927E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001927E0, ctx, ram)) return;
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)0xFFFFFFD0))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        // Register 17 keeps the incoming register 6 block for the final +12 read, and register 16
        // keeps the incoming register 5.
        ctx->SetU64(17, (ulong)((ulong)(ctx->GetU64(6) + ctx->GetU64(0))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4))));
        // Register 6 is reloaded from +60 of the incoming register 4 block and passes unchanged
        // into the indirect call.
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 60))));
        // The object is first taken from +20 of the block that +4 of the register 6 block points
        // to.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20))));
        bool p0 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(5) + ctx->GetU64(0))));
        if (!p0)
        {
            ctx->SetU64(7, (ulong)((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        }
        else
        {
            // If that object word is zero, the one at +20 of the block pointed to by +24 is used,
            // or 0 when that pointer is null.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 24))));
            bool p1 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(7, (ulong)((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
            if (!p1)
            {
                ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20))));
            }
        }
        // The word at +76 of the chosen object addresses a table: its signed 16-bit value at +16
        // adjusts the object pointer, and its word at +20 is the call target.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 76))));
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
        // Sign extension matters here: a stored 0xFFF8 moves the pointer back by 8.
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 16))));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20))));
        // The target is captured into p2 before register 31 is set; register 5 already carries the
        // incoming register 5 as second argument.
        uint p2 = ctx->GetU32(3);
        ctx->SetU64(31, 1648696UL);
        ctx->SetS32(4, unchecked((int)(ctx->GetS32(7) + ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(p2, ctx, ram);
        // After the indirect call, sub_0041EAC0 gets the incoming register 5 first and the word at
        // +12 of the incoming register 6 block second.
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12))));
        ctx->SetU64(31, 1648708UL);
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
        sub_0041EAC0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 48)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

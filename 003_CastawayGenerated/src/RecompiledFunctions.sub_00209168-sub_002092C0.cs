/*
 * Two routines that run MIPS-style code against a CpuContext register file and the emulated PS2
 * memory in ram, using the usual register roles: 4 to 9 carry arguments, 2 carries the result, 16
 * to 23 and 30 are preserved, 29 is the stack pointer and 31 the return address. Each routine
 * saves its preserved registers in a stack frame and passes the result of sub_003BF780 into
 * sub_003BFC60. It then makes a chain of this-adjusted indirect calls on an object read from base
 * 4849664 + 16160, and passes the sub_003BFC60 value to sub_003BFF60 before restoring the frame.
 * The later indirect calls run only when the first returns exactly 1, and each routine returns a
 * status chosen from those results in register 2.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes arguments in registers 4 to 7; register 7 only picks which helper runs on the
    /// sub_003BFC60 value, since register 16 is then reused for call results. Returns the first
    /// indirect call's result unless it is 1, in which case it returns the result of the call
    /// through table slot 80/84.
    /// </summary>
    public static unsafe void sub_00209168(CpuContext* ctx, byte* ram)
    {
        // The key 2134376 equals this routine's own address (0x209168); when CheckEntry returns
        // true the whole body is skipped, including frame setup and OnReturn.
        if (RuntimeDispatcher.CheckEntry(2134376u, ctx, ram)) { return; }
        // Opens a 128-byte frame: seven preserved registers are stored as full 128-bit values at
        // offsets 16 to 112 and register 31 as 64 bits at offset 0, and the exit code reads them
        // back from the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        // Adding register 0, which is always zero, is a plain copy; register 7 waits in register
        // 16 until the branch below.
        ctx->SetU64(16, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Follows a pointer chain from the first argument: the word at +332, then the word at +4,
        // plus 24; registers 17 and 22 take the words at +4 and +8 of that address.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 332u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        ctx->SetS32(3, ctx->GetS32(3) + 24);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
        // Register 31 is set to the address just past the call before every call, so the callee's
        // OnReturn sees the continuation address.
        ctx->SetU64(31, 2134448ul);
        ctx->SetS32(22, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
        sub_003BF780(ctx, ram);
        // The sub_003BF780 result becomes the first argument of sub_003BFC60, with register 17,
        // 64, 0 and 0 as the other four.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(6, 64);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 2134472ul);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003BFC60(ctx, ram);
        bool b;
        b = ctx->GetU64(16) == ctx->GetU64(0);
        // The sub_003BFC60 result is kept in register 18 for both branches and for the closing
        // sub_003BFF60 call.
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        if (!b)
        {
            // Builds the second argument in two steps: 4980736 plus -25168 gives 4955568.
            ctx->SetS32(5, 4980736);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + -25168);
            ctx->SetU64(31, 2134500ul);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00463750(ctx, ram);
            // Register 19 holds a base; the object pointer at base + 16160 is re-read before each
            // indirect call instead of being cached.
            ctx->SetS32(19, 4849664);
        }
        else
        {
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 2134524ul);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0047C480(ctx, ram);
            ctx->SetS32(19, 4849664);
        }
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16160u));
        ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
        // Indirect call: the object's first word points to a table whose signed 16-bit entry at
        // +32 is added to the object pointer to form the first argument and whose word at +36 is
        // the target. For example, an entry of -8 on an object at 1000 passes 992.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
        uint d;
        d = ctx->GetU32(2);
        ctx->SetU64(31, 2134560ul);
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(d, ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // Only a result of exactly 1 runs the two further calls; any other value, including 0,
        // goes straight to the exit.
        ctx->SetS32(2, 1);
        bool e;
        e = !(ctx->GetU64(16) == ctx->GetU64(2));
        // Register 10 is loaded before the test even when the branch is skipped; only the branch
        // uses it.
        ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16160u));
        if (!e)
        {
            // The slot 80/84 call gets six arguments: registers 20 and 21 as before, then the two
            // words from the pointer chain and the sub_003BFC60 value.
            ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10)));
            ctx->SetU64(8, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetU64(9, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 80u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 84u));
            uint f;
            f = ctx->GetU32(2);
            ctx->SetU64(31, 2134616ul);
            ctx->SetS32(4, ctx->GetS32(10) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(f, ctx, ram);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16160u));
            // This result replaces register 16 and becomes the return value; the result of the
            // following slot 40/44 call is discarded.
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44u));
            uint g;
            g = ctx->GetU32(2);
            ctx->SetU64(31, 2134652ul);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(g, ctx, ram);
        }
        ctx->SetU64(31, 2134660ul);
        // sub_003BF780 is called again rather than reusing its first result; that result and
        // register 18 go to sub_003BFF60.
        sub_003BF780(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 2134672ul);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        // The return value is placed in register 2 before restoring, since the restore only
        // touches registers 16 to 22 and 31.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes arguments in registers 4, 5 and 6; register 6 must point to a writable word that
    /// receives a flag. Returns the first indirect call's result when it is not 1, and 1 otherwise.
    /// </summary>
    public static unsafe void sub_002092C0(CpuContext* ctx, byte* ram)
    {
        // The key 2134720 equals this routine's own address (0x2092C0).
        if (RuntimeDispatcher.CheckEntry(2134720u, ctx, ram)) { return; }
        // Opens a 160-byte frame holding registers 16 to 23 and 30 as 128-bit values and register
        // 31 at offset 0.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        ctx->SetS32(3, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
        ctx->SetS32(17, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
        ctx->SetS32(16, 4849664);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(23));
        ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The flag starts at 1 before any call, and stays 1 if the first indirect call returns
        // anything but 1.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(17));
        // Reads a pointer from 5308416 + 2148, adds 24, and takes the words at +12 and +8 into
        // registers 23 and 30.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 2148u));
        ctx->SetS32(2, ctx->GetS32(2) + 24);
        ctx->SetS32(23, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
        ctx->SetU64(31, 2134812ul);
        ctx->SetS32(30, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
        sub_003BF780(ctx, ram);
        // Same setup as the first routine: the sub_003BF780 result, register 23, 64, 0 and 0 go to
        // sub_003BFC60, whose result is kept in register 20.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
        ctx->SetS32(6, 64);
        ctx->SetU64(31, 2134836ul);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003BFC60(ctx, ram);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16160u));
        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
        // Same this-adjusted call through table slot 32/36, with registers 21 and 22 as arguments
        // two and three.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
        uint b;
        b = ctx->GetU32(2);
        ctx->SetU64(31, 2134872ul);
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(b, ctx, ram);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        bool c;
        // Register 17 holds the constant 1, so this is the equals-1 test.
        c = !(ctx->GetU64(18) == ctx->GetU64(17));
        ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16160u));
        if (!c)
        {
            // The slot 56/60 call receives registers 21, 22, 23, 30 and 20 as arguments two
            // through six.
            ctx->SetU64(7, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(30) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10)));
            ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetU64(9, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u));
            uint d;
            d = ctx->GetU32(2);
            ctx->SetU64(31, 2134924ul);
            ctx->SetS32(4, ctx->GetS32(10) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(d, ctx, ram);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            bool e;
            e = ctx->GetU64(18) == ctx->GetU64(17);
            // From here register 16 no longer holds the 4849664 base, so the base is reloaded into
            // register 2 before the last indirect call.
            ctx->SetS32(16, 4980736);
            if (!e)
            {
                // A second result other than 1 clears the flag and forces the return value to 1.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(0));
                ctx->SetS32(18, 1);
            }
            else
            {
                // 4980736 - 25168 = 4955568 goes to sub_0047CA6C and then, with that call's
                // result, to sub_0047C2F0 after the sub_003BFC60 value.
                ctx->SetS32(16, ctx->GetS32(16) + -25168);
                ctx->SetU64(31, 2134960ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0047CA6C(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 2134976ul);
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                sub_0047C2F0(ctx, ram);
                // A nonzero result clears the flag; zero stores register 18, which is 1 on this
                // path, so the flag stays 1.
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(0));
                }
                else
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(18));
                }
            }
            // The slot 40/44 call runs on both inner paths; its result is not kept.
            ctx->SetS32(2, 4849664);
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16160u));
            ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44u));
            uint g;
            g = ctx->GetU32(2);
            ctx->SetU64(31, 2135024ul);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(g, ctx, ram);
        }
        ctx->SetU64(31, 2135032ul);
        sub_003BF780(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 2135044ul);
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        // Register 18 is 1 whenever the outer branch ran, otherwise the first indirect call's
        // result.
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

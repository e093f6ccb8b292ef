/*
 * Runs on a MIPS register file held in CpuContext, with ram as flat memory. Register 29 is the
 * stack pointer, 31 the return address, 4 to 7 the arguments and 2 the result; 16 and 17 are saved
 * and restored by the routines that use them. Each routine first asks RuntimeDispatcher.CheckEntry
 * whether to run, and ends by handing the return address to OnReturn. Several routines share
 * fixed-address words: sub_002E28A0 sets the word at 4784128 + 10504 to 49 and sub_002E27C0 sets
 * it to 50, and sub_002E2848 and sub_002E2B70 both pass an object's word at offset 340 to
 * sub_002FBFE8. The entries sub_002E28C0, sub_002E2AA0 and sub_002E2B68 adjust the stack and then
 * continue straight into the routine that follows.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_002E2710(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body, frame setup included, is skipped and the
        // routine returns at once; every routine below opens with the same guard.
        if (RuntimeDispatcher.CheckEntry(0x002E2710u, ctx, ram)) return;

        // The 48-byte frame holds the return address at offset 0 and the 128-bit registers 17 and
        // 16 at offsets 16 and 32; all three are restored before the stack pointer is raised
        // again.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(4, 5046272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(4, ctx->GetS32(4) + 384);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 31 gets the address just past the call, so the callee's OnReturn has a place to
        // resume; every call below is preceded by the same step.
        ctx->SetU64(31, 0x002E2730UL);
        // Adding register 0, which always reads zero, is a plain move; here it clears the second
        // argument.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0027BD98(ctx, ram);
        ctx->SetS32(4, 5046272);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002E2740UL);
        ctx->SetS32(4, ctx->GetS32(4) + 336);
        sub_0027BD98(ctx, ram);
        ctx->SetS32(3, 5308416);
        ctx->SetS32(2, 5046272);
        // Register 17 keeps 5308416 + 19760 = 5328176 for both sub_0034A810 lookups, because it is
        // restored from the frame at exit.
        ctx->SetS32(17, ctx->GetS32(3) + 19760);
        ctx->SetS32(5, 5046272);
        ctx->SetS32(5, ctx->GetS32(5) + 2352);
        ctx->SetS32(16, ctx->GetS32(2) + 2328);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002E2764UL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034A810(ctx, ram);
        // A nonzero lookup result is used as an address whose first word becomes the second
        // argument; a zero result passes zero instead, so no word is read through a zero address.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        else
        {
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetU64(31, 0x002E2778UL);
        // Register 16 was set to 5046272 + 2328 before the lookup, so this first argument survives
        // the call.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0027BDE0(ctx, ram);
        ctx->SetS32(3, 5046272);
        ctx->SetS32(5, 5046272);
        ctx->SetS32(5, ctx->GetS32(5) + 2400);
        ctx->SetS32(16, ctx->GetS32(3) + 2384);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002E2794UL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034A810(ctx, ram);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        else
        {
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetU64(31, 0x002E27A8UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0027BDE0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Builds a 32-byte frame with the return address at offset 0 and register 16 at offset 16.
    /// </summary>
    public static void sub_002E27C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E27C0u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetS32(16, 4784128);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The word at 4784128 + 10536 is filled lazily: only when it reads zero is sub_003C03B0
        // called with 108, its result passed to sub_00273158 and the outcome stored back, so later
        // calls skip this block.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10536u));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x002E27E4UL);
            ctx->SetS32(4, 108);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x002E27ECUL);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00273158(ctx, ram);
            // What is stored is register 2 as sub_00273158 leaves it, not necessarily the value
            // sub_003C03B0 returned.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10536u, (uint)ctx->GetU32(2));
        }
        ctx->SetU64(31, 0x002E27F8UL);
        // The slot is read again rather than taken from a register, so the freshly filled case and
        // the already filled case both pass the stored word to sub_0027ACD0.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10536u));
        sub_0027ACD0(ctx, ram);
        ctx->SetS32(2, 5308416);
        ctx->SetS32(4, 1);
        // Only when the word at 5308416 + 20968 is exactly 1 are the words at 4784128 + 10508 and
        // + 10504 compared; if they match, 50 is written into the second one, the same slot
        // sub_002E28A0 sets to 49.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20968u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        if (ctx->GetU64(3) == ctx->GetU64(4))
        {
            ctx->SetS32(5, 4784128);
            ctx->SetS32(2, 4784128);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10508u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 10504u));
            bool differs = ctx->GetU64(3) != ctx->GetU64(4);
            // Register 31 is restored before the branch is taken; the restores inside the branch
            // load the same saved values again.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            if (!differs)
            {
                ctx->SetS32(2, 50);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 10504u, (uint)ctx->GetU32(2));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            }
        }
        else
        {
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_002E2840(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E2840u, ctx, ram)) return;

        // Does nothing beyond the entry check and returns straight to the address in register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_002E2848(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E2848u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The first argument is kept in register 16 because the zero branch still needs it after
        // sub_00279D38, to read its word at offset 340.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // A nonzero second argument routes to sub_002E28A0, which only writes two fixed words.
        // Zero instead calls sub_00279D38 with 5046272 + 2184 and zeros in registers 5 through 8,
        // then passes the object's word at offset 340 to sub_002FBFE8.
        if (ctx->GetU64(5) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x002E2864UL);
            sub_002E28A0(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        }
        else
        {
            ctx->SetS32(4, 5046272);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(4) + 2184);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002E2888UL);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00279D38(ctx, ram);
            ctx->SetU64(31, 0x002E2890UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 340u));
            sub_002FBFE8(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_002E28A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E28A0u, ctx, ram)) return;

        // Writes 2 to the word at 5308416 + 20272 and 49 to the word at 4784128 + 10504; it uses
        // neither its arguments nor the stack, so it builds no frame.
        ctx->SetS32(5, 5308416);
        ctx->SetS32(3, 2);
        ctx->SetS32(4, 49);
        ctx->SetS32(2, 4784128);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 20272u, (uint)ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 10504u, (uint)ctx->GetU32(4));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_002E28C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E28C0u, ctx, ram)) return;

        // Releases 48 bytes of the caller's frame and then runs sub_002E28C8 directly; that
        // routine's OnReturn ends the call, so no return step follows here.
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        sub_002E28C8(ctx, ram);
    }

    public static void sub_002E28C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E28C8u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 1);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Dispatches on the word at offset 140 of the object in register 4: 1 runs sub_002E2910, 2
        // runs sub_002E29C0, and any other value returns 0 in register 2. Registers 4 and 5 reach
        // the chosen routine unchanged.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 140u));
        if (ctx->GetU64(3) == ctx->GetU64(2))
        {
            ctx->SetS32(2, 2);
            ctx->SetU64(31, 0x002E28E8UL);
            sub_002E2910(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }
        else
        {
            ctx->SetS32(2, 2);
            // Register 2 was just set to 2, so this tests for the value 2; register 2 is then
            // cleared so the no-match path returns 0.
            bool isSecond = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (isSecond)
            {
                ctx->SetU64(31, 0x002E2900UL);
                sub_002E29C0(ctx, ram);
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_002E2910(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E2910u, ctx, ram)) return;

        // The second argument becomes the first argument of sub_003D6C98.
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
        // In the 320-byte frame, the area starting at offset 0 is passed by address to the later
        // calls. The word at 256 receives an output of sub_003D6C98, and offsets 272, 288 and 304
        // hold registers 31, 17 and 16.
        ctx->SetS32(29, ctx->GetS32(29) + -320);
        ctx->SetS32(5, 5046272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(17));
        ctx->SetS32(6, ctx->GetS32(29) + 256);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetU64(31));
        ctx->SetS32(5, ctx->GetS32(5) + 2432);
        ctx->SetU64(31, 0x002E2938UL);
        // The output word is cleared first, so it reads 0 if sub_003D6C98 leaves it untouched.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 256u, (uint)ctx->GetU32(0));
        sub_003D6C98(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetS32(5, 4849664);
        ctx->SetS32(5, ctx->GetS32(5) + -26208);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // The word read back is scaled by 16 and added to 4849664 − 26208 = 4823456; for example,
        // 3 gives 4823456 + 48 = 4823504, which becomes the second argument of sub_0047C954.
        ctx->SetS32(3, (int)(uint)((uint)ctx->GetU32(3) << 4));
        ctx->SetU64(31, 0x002E2954UL);
        ctx->SetS32(5, ctx->GetS32(3) + ctx->GetS32(5));
        sub_0047C954(ctx, ram);
        ctx->SetU64(31, 0x002E295CUL);
        ctx->SetS32(4, 8192);
        // The result of sub_00344028 with 8192 is kept in register 16. It becomes the third
        // argument of sub_003444A8 and is also passed to sub_003DFC40, sub_003DFCA0 and
        // sub_00344060.
        sub_00344028(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002E2968UL);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        sub_0047CA6C(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002E2978UL);
        // sub_003444A8 receives the frame area, one more than the result of sub_0047CA6C, and the
        // value kept in register 16.
        ctx->SetS32(5, ctx->GetS32(2) + 1);
        sub_003444A8(ctx, ram);
        ctx->SetU64(31, 0x002E2980UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003DFC40(ctx, ram);
        // The amount passed to sub_00344028 is twice one more than the result of sub_003DFC40; a
        // result of 5 passes (5 + 1) << 1 = 12.
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        ctx->SetU64(31, 0x002E298CUL);
        ctx->SetS32(4, (int)(uint)((uint)ctx->GetU32(2) << 1));
        sub_00344028(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002E299CUL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003DFCA0(ctx, ram);
        ctx->SetU64(31, 0x002E29A4UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00344060(ctx, ram);
        // Returns the result of that second sub_00344028 call, kept in register 17 through
        // sub_003DFCA0 and sub_00344060.
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetS32(29, ctx->GetS32(29) + 320);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_002E29C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E29C0u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(4, 5046272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetS32(4, ctx->GetS32(4) + 2448);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // The second argument is kept in register 17 and register 16 starts at 0; sub_0047CBB0
        // receives 5046272 + 2448, the second argument and 9.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002E29E8UL);
        ctx->SetS32(6, 9);
        sub_0047CBB0(ctx, ram);
        ctx->SetS32(3, 4784128);
        // Only a zero result from sub_0047CBB0 leads to sub_003E0188 with the second argument plus
        // 9, whose result replaces the 0 in register 16.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x002E29F8UL);
            ctx->SetS32(4, ctx->GetS32(17) + 9);
            sub_003E0188(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(3, 4784128);
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 10172u));
        // Register 16 is compared unsigned against the word at 4784128 + 10172; with that word at
        // 10, a value of 9 takes the branch below and 10 does not.
        ctx->SetU64(2, ctx->GetU64(16) < ctx->GetU64(2) ? 1UL : 0UL);
        ctx->SetS32(4, ctx->GetS32(16) + 1);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            // Register 17 is reset to 0 so that a zero result from sub_0034A4B8 sends 0, not the
            // earlier second argument, to sub_003DFC40.
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002E2A18UL);
            // Register 16 + 1 goes to sub_00347640, and its result is the second argument of
            // sub_0034A4B8 alongside the base 5308416 + 19760.
            sub_00347640(ctx, ram);
            ctx->SetU64(31, 0x002E2A28UL);
            ctx->SetS32(4, 5308416);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(4) + 19760);
            sub_0034A4B8(ctx, ram);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            }
            ctx->SetU64(31, 0x002E2A38UL);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003DFC40(ctx, ram);
            // As in sub_002E2910, the amount is twice one more than the result of sub_003DFC40.
            // That result, held in register 16, is returned after sub_003DFCA0 is called with it
            // and register 17.
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 0x002E2A44UL);
            ctx->SetS32(4, (int)(uint)((uint)ctx->GetU32(2) << 1));
            sub_00344028(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002E2A54UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DFCA0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetU64(31, 0x002E2A64UL);
            ctx->SetS32(4, 2);
            // Otherwise sub_00344028 is called with 2 and a zero halfword is stored at the
            // returned address, which stays in register 2 as the result.
            sub_00344028(ctx, ram);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_002E2A90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E2A90u, ctx, ram)) return;

        // Returns at once after the entry check.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_002E2A98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E2A98u, ctx, ram)) return;

        // Returns at once after the entry check.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_002E2AA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E2AA0u, ctx, ram)) return;

        // Releases 48 bytes and continues into sub_002E2AA8, which performs the return.
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        sub_002E2AA8(ctx, ram);
    }

    public static void sub_002E2AA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E2AA8u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The object pointer is kept in register 16 so that its word at offset 324 can be cleared
        // after the call.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // When the word at offset 324 is nonzero, its word at 132 locates an entry. The entry's
        // signed halfword at 8 is added to that word to form the first argument, its word at 12 is
        // the call target, and 3 is the second argument; a halfword of −8 passes the word minus 8.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 324u));
        if (ctx->GetU64(6) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132u));
            ctx->SetS32(4, (int)(short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
            ctx->SetS32(5, 3);
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x002E2AD8UL);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        else
        {
            ctx->SetS32(5, 3);
        }
        // The word at offset 324 is set to zero on both paths, so a second call with the same
        // object finds it zero and makes no call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 324u, (uint)ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_002E2AF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E2AF0u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        // The return address sits at offset 16 because bytes 0 to 7 of the frame receive an 8-byte
        // copy.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
        // The record in register 4 gives a signed halfword at 2 used as an index and a word at 8
        // used as a base. A non-negative index selects an 8-byte entry from the table whose
        // address is the word at base plus the signed halfword at 4; a negative index makes the
        // word at 4 the target directly.
        if (ctx->GetS64(7) >= 0L)
        {
            ctx->SetS32(2, (int)(short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u));
            ctx->SetS32(3, (int)(uint)((uint)ctx->GetU32(7) << 3));
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            // Register 3 holds table + index × 8, and the unaligned load pair reads the 8 bytes
            // from that address − 8 through − 1, so index 2 reads the entry at table + 8; the
            // store pair copies it to frame offset 0.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            // The copied entry gives the call target from its word at 4 and a signed halfword at
            // 0, which is added to the record's signed halfword at 0.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        }
        ctx->SetS32(4, (int)(short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
        if (ctx->GetS64(7) >= 0L)
        {
            ctx->SetS32(2, (int)(short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            // With a negative index, only the record's halfword at 0 is the adjustment.
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        uint target = ctx->GetU32(3);
        ctx->SetU64(31, 0x002E2B58UL);
        // The first argument is base plus adjustment; register 6 still holds the record pointer
        // and register 7 the index when the target runs.
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_002E2B68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E2B68u, ctx, ram)) return;

        // Releases 32 bytes and continues into sub_002E2B70, which performs the return.
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        sub_002E2B70(ctx, ram);
    }

    public static void sub_002E2B70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E2B70u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 1);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // A second argument of exactly 1 calls sub_002C9B30 with registers 4 and 5 unchanged; any
        // other value passes the object's word at offset 340 to sub_002FBFE8, as sub_002E2848 does
        // when its second argument is zero.
        if (ctx->GetU64(5) == ctx->GetU64(2))
        {
            ctx->SetU64(31, 0x002E2B88UL);
            sub_002C9B30(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }
        else
        {
            ctx->SetU64(31, 0x002E2B98UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 340u));
            sub_002FBFE8(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        }
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

/*
 * Copies fields from one object in emulated PS2 memory into another, taking arguments and results
 * in the CPU context's registers. sub_0012B090 gets the destination in register 4 and the source
 * in register 5, and when both addresses are equal it only saves and restores registers. Otherwise
 * it copies some fields directly and two 32-byte blocks through sub_003DFCD0. Many more go through
 * pairs of calls found via each object's table pointer at offset 816: the destination's call
 * returns a store address and the source's call returns the value stored there. sub_0012B330
 * handles one index per call, and sub_0012B090 runs it for indices 26 through 40. Both functions
 * start with RuntimeDispatcher.CheckEntry, keep a frame under register 29 and end through
 * RuntimeDispatcher.OnReturn.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

#nullable disable

// Auto-generated recompiled functions from MIPS assembly
public static unsafe partial class RecompiledFunctions
{
    /* Address: 0x0012b090 */
    public static void sub_0012B090(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry returns at once, before any frame is built, so none of the
        // copying below runs for that entry.
        if (RuntimeDispatcher.CheckEntry(0x0012B090, ctx, ram)) return;

        // Reserves 112 bytes below register 29, the stack pointer. Registers 16 to 21 go in
        // 16-byte slots at offsets 16 to 96 and register 31 at offset 0, and the epilogue reads
        // the same offsets back, so a change to the frame size must move all of them.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        // Adding register 0, which always reads as zero, is a plain copy: register 17 keeps the
        // destination and register 18 the source. Both are callee-saved registers, so they last
        // through every call below.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Equal addresses skip the whole copy, so an object copied onto itself is left untouched.
        if (ctx->GetU64(17) != ctx->GetU64(18))
        {
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 132));
            // Registers 4 and 5 still hold the incoming destination and source, so the first
            // sub_003DFCD0 call receives (destination, source, 32) in registers 4, 5 and 6.
            ctx->SetS32(6, 32);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 132, (ushort)ctx->GetU32(2));
            // Registers 21 and 19 point into the destination at offsets 240 and 148, and register
            // 20 is a loop counter. They are callee-saved, so the values set here survive the
            // block-copy calls made before their first use.
            ctx->SetS32(21, ctx->GetS32(17) + 240);
            ctx->SetS32(19, ctx->GetS32(17) + 148);
            ctx->SetS32(20, 14);
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 134));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 134, (byte)ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 136));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 136, ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 128));
            // Each call is preceded by loading register 31 with a fixed return address, since
            // callee epilogues such as this method's own pass register 31 to
            // RuntimeDispatcher.OnReturn.
            ctx->SetU64(31, 1224944UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 128, ctx->GetU32(2));
            sub_003DFCD0(ctx, ram);
            // Second block copy with arguments (destination + 64, source + 64, 32).
            ctx->SetS32(5, ctx->GetS32(18) + 64);
            ctx->SetS32(6, 32);
            ctx->SetU64(31, 1224960UL);
            ctx->SetS32(4, ctx->GetS32(17) + 64);
            sub_003DFCD0(ctx, ram);
            // Indirect-call pattern used from here on: the word at object + 816 points to a table
            // of pairs, a signed 16-bit adjustment followed 4 bytes later by a function address.
            // The call's first argument is the object address plus that adjustment, so an
            // adjustment of 0 passes the object itself.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 816));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 280));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 284));
            {
                uint _jumpAddr = ctx->GetU32(2); ctx->SetU64(31, 1224980UL);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                // The destination call's result in register 2 moves to callee-saved register 16 so
                // it survives the source call, and it is then used as the store address.
                RuntimeDispatcher.CallIndirect(_jumpAddr, ctx, ram);
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 816));
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 272));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 276));
            {
                uint _jumpAddr = ctx->GetU32(2); ctx->SetU64(31, 1225004UL);
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_jumpAddr, ctx, ram);
            }
            // Stores the low byte of the source call's result at the address the destination call
            // returned.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16), (byte)ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 816));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 296));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 300));
            {
                uint _jumpAddr = ctx->GetU32(2); ctx->SetU64(31, 1225028UL);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_jumpAddr, ctx, ram);
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 816));
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 288));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 292));
            {
                uint _jumpAddr = ctx->GetU32(2); ctx->SetU64(31, 1225052UL);
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_jumpAddr, ctx, ram);
            }
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16), (byte)ctx->GetU32(2));
            // Two more 32-bit fields, at offsets 140 and 144, are copied directly.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 140));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 140, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 144));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 144, ctx->GetU32(3));
            // Loads the first word for the next loop; these words are read from the destination at
            // offset 148 onward, not from the source.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            // Calls sub_00136DB8(word, destination) once per word. Register 20 starts at 14 and
            // drops before the test, so the loop ends when it reaches -1: 15 calls covering
            // destination offsets 148 through 204 in 4-byte steps.
            while (true)
            {
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(19, ctx->GetS32(19) + 4);
                ctx->SetU64(31, 1225096UL);
                ctx->SetS32(20, ctx->GetS32(20) + -1);
                sub_00136DB8(ctx, ram);
                if (ctx->GetS64(20) < 0L)
                {
                    break;
                }

                // The next word is loaded only after the counter test, so nothing past offset 204
                // is read.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            }

            // Copies the byte at 252 and the 16-bit value at 254; register 16 is given the first
            // index, 26, for the next loop.
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 252));
            ctx->SetS32(16, 26);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 252, (byte)ctx->GetU32(3));
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 254));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 254, (ushort)ctx->GetU32(2));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // Calls sub_0012B330(destination, index, source) for indices 26 through 40. After each
            // call the index is incremented, masked to 8 bits and compared with 41, which gives 15
            // calls.
            do
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 1225140UL);
                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                sub_0012B330(ctx, ram);
                ctx->SetS32(2, ctx->GetS32(16) + 1);
                ctx->SetU64(16, ctx->GetU64(2) & 255UL);
                ctx->SetU64(3, ctx->GetU64(16) < 41UL ? 1UL : 0UL);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            }
            while (ctx->GetU64(3) != ctx->GetU64(0));

            // Index 0 to 3: each source call gets (adjusted source, index), and its result byte is
            // written to destination + 240 + index through register 21, filling offsets 240 to
            // 243. No destination call is made in this loop.
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 816));
            while (true)
            {
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 168));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 172));
                {
                    uint _jumpAddr = ctx->GetU32(2); ctx->SetU64(31, 1225188UL);
                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(_jumpAddr, ctx, ram);
                }
                ctx->SetS32(3, ctx->GetS32(21) + ctx->GetS32(16));
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)ctx->GetU32(2));
                ctx->SetU64(2, ctx->GetS64(16) < 4L ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }

                // The source's table pointer is reread on each pass because register 3 is not
                // preserved across calls.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 816));
            }

            // Index 0 to 3 with floats: the destination entry at 192/196 returns the store
            // address, and the source entry at 184/188 is called with the same index. The 32-bit
            // pattern of floating-point register 0, the float result register, is written to that
            // address.
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            do
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 816));
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 196));
                {
                    uint _jumpAddr = ctx->GetU32(2); ctx->SetU64(31, 1225240UL);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(_jumpAddr, ctx, ram);
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 816));
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                // Register 5 takes the index before register 19 is incremented, so both calls in
                // one pass get the same index, while the loop test uses the incremented value.
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 184));
                ctx->SetS32(19, ctx->GetS32(19) + 1);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 188));
                {
                    uint _jumpAddr = ctx->GetU32(2); ctx->SetU64(31, 1225272UL);
                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(_jumpAddr, ctx, ram);
                }
                ctx->SetU64(2, ctx->GetS64(19) < 4L ? 1UL : 0UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(0));
            }
            while (ctx->GetU64(2) != ctx->GetU64(0));

            // The same four-float copy, through the entries at 216/220 (destination) and 200/204
            // (source).
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            do
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 816));
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 216));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 220));
                {
                    uint _jumpAddr = ctx->GetU32(2); ctx->SetU64(31, 1225312UL);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(_jumpAddr, ctx, ram);
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 816));
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 200));
                ctx->SetS32(19, ctx->GetS32(19) + 1);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 204));
                {
                    uint _jumpAddr = ctx->GetU32(2); ctx->SetU64(31, 1225344UL);
                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(_jumpAddr, ctx, ram);
                }
                ctx->SetU64(2, ctx->GetS64(19) < 4L ? 1UL : 0UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(0));
            }
            while (ctx->GetU64(2) != ctx->GetU64(0));

            // Five-pass byte copy, index 0 to 4, through entries 240/244 and 232/236. The
            // destination table pointer is loaded before the loop and again at the end of each
            // pass, and that last load also serves the single copy after the loop.
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 816));
            do
            {
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 240));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 244));
                {
                    uint _jumpAddr = ctx->GetU32(2); ctx->SetU64(31, 1225388UL);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(_jumpAddr, ctx, ram);
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 816));
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 232));
                ctx->SetS32(19, ctx->GetS32(19) + 1);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 236));
                {
                    uint _jumpAddr = ctx->GetU32(2); ctx->SetU64(31, 1225420UL);
                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(_jumpAddr, ctx, ram);
                }
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16), (byte)ctx->GetU32(2));
                ctx->SetU64(2, ctx->GetS64(19) < 5L ? 1UL : 0UL);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 816));
            }
            while (ctx->GetU64(2) != ctx->GetU64(0));

            // Final single-byte copy through the entries at 264/268 (destination address) and
            // 256/260 (source value); no index argument is set for these calls.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 264));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 268));
            {
                uint _jumpAddr = ctx->GetU32(2); ctx->SetU64(31, 1225452UL);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_jumpAddr, ctx, ram);
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 816));
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 256));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 260));
            {
                uint _jumpAddr = ctx->GetU32(2); ctx->SetU64(31, 1225476UL);
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_jumpAddr, ctx, ram);
            }
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16), (byte)ctx->GetU32(2));
        }
        // Epilogue for both the copy and the equal-address paths: restores the saved registers
        // from the frame offsets used above, releases the 112 bytes and passes the restored
        // register 31 to RuntimeDispatcher.OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /* Address: 0x0012b330 */
    public static void sub_0012B330(CpuContext* ctx, byte* ram)
    {
        // Register 4 holds the destination, register 5 an index and register 6 the source, as
        // sub_0012B090 passes them. A true CheckEntry result returns before the 96-byte frame
        // exists.
        if (RuntimeDispatcher.CheckEntry(0x0012B330, ctx, ram)) return;

        // Saves registers 16 to 20 and 31 in a 96-byte frame whose layout differs from
        // sub_0012B090's, and the epilogue below must use matching offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        // Register 18 keeps the destination, register 19 the source and register 20 the incoming
        // index across the calls.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The destination entry at 512/516 is called while register 5 still holds the incoming
        // index. Its result, kept in register 16, is the slot number used for the rest of the
        // method.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 816));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 512));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 516));
        {
            uint _jumpAddr = ctx->GetU32(2); ctx->SetU64(31, 1225580UL);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_jumpAddr, ctx, ram);
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 816));
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // The source entry at 320/324 is called with that slot number; a nonzero result picks the
        // first branch and zero picks the second.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 320));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 324));
        {
            uint _jumpAddr = ctx->GetU32(2); ctx->SetU64(31, 1225608UL);
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_jumpAddr, ctx, ram);
        }
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        // The slot number times 4 is computed before the branch because both paths use it as a
        // byte offset into the words at destination + 148. For example, slot 3 gives 12, which
        // addresses destination + 160.
        ctx->SetS32(2, (int)ctx->GetU32(16) << 2);
        if (ctx->GetU64(5) != ctx->GetU64(0))
        {
            // Nonzero path: the word in the slot is an object whose own table pointer sits at
            // offset 32. Its entry 24/28 is called with the adjusted object and, in register 5,
            // the nonzero value from the source call.
            ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 148));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 32));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
            {
                uint _jumpAddr = ctx->GetU32(2); ctx->SetU64(31, 1225648UL);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_jumpAddr, ctx, ram);
            }
            // Register 16 is restored inside each branch rather than in the shared epilogue, once
            // that branch no longer needs it.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        }
        else
        {
            // Zero path: register 18 becomes the slot address, destination + 148 + slot * 4, so
            // the slot can be read again after the calls.
            ctx->SetS32(18, ctx->GetS32(18) + 148);
            ctx->SetS32(18, ctx->GetS32(18) + ctx->GetS32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 816));
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            // The source entry at 80/84 is called with the incoming index. Its result becomes the
            // second argument to the function 4 bytes past the object's table entry at offset 96,
            // with the object adjusted by that entry's 16-bit value.
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 80));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 84));
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 96));
            // Register 16 is moved to that entry itself, so the function address at entry + 4 can
            // still be read after the call.
            ctx->SetS32(16, ctx->GetS32(16) + 96);
            {
                uint _jumpAddr = ctx->GetU32(2); ctx->SetU64(31, 1225708UL);
                ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(3));
                RuntimeDispatcher.CallIndirect(_jumpAddr, ctx, ram);
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            {
                uint _jumpAddr = ctx->GetU32(3); ctx->SetU64(31, 1225724UL);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                RuntimeDispatcher.CallIndirect(_jumpAddr, ctx, ram);
            }
            // The slot is read again instead of reusing register 17, so the last call acts on
            // whatever object the slot holds after the previous call. Its table entry at 440/444
            // is called with the adjusted object, and register 5 holds the unadjusted one.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 32));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 440));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 444));
            {
                uint _jumpAddr = ctx->GetU32(3); ctx->SetU64(31, 1225748UL);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_jumpAddr, ctx, ram);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        }
        // Shared epilogue: restores registers 17 to 20 and 31, releases the 96 bytes and returns
        // through RuntimeDispatcher.OnReturn.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

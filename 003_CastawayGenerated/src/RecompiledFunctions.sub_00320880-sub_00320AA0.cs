/*
 * Two routines that work on a register context and emulated RAM, with register 29 acting as the
 * stack pointer, register 31 as the return link, registers 4 to 8 carrying arguments and register
 * 2 carrying results. sub_00320880 takes an object address in register 4 and makes indirect calls
 * through pairs of table entries. It then asks sub_00320AA0 whether the object's word at 1832 was
 * set, and picks one of two setup paths. Both paths end in a shared tail that stores a call result
 * at offset 1884. sub_00320AA0 returns 1 or 0 in register 2, and may replace the word at 1832
 * after calling a table entry on the old value.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function at 0x00320880
    public static unsafe void sub_00320880(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry reports true the body is skipped before any frame is
        // built, so there is nothing to restore on that exit.
        if (RuntimeDispatcher.CheckEntry(0x00320880, ctx, ram)) return;
        // Builds a 112-byte frame: 128-bit saves of registers 16 to 19 at offsets 96, 80, 64 and
        // 48, the link at 32, two zeroed words at 0 and 4, and a scratch area starting at 16.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetVec(17));
        // Register 17 is set to 4849664, so the pointer load below reads the word at 4849664 +
        // 1656 = 4851320.
        ctx->SetS32(17, 4849664);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetVec(18));
        // Register 16 becomes 5767168 - 19736 = 5747432 after the add below, and this value goes
        // in register 5 for the first two indirect calls.
        ctx->SetS32(16, 5767168);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetVec(19));
        // Register 18 keeps the incoming object address for the whole function; a sum with
        // register 0 serves as a plain copy throughout.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetU64(31));
        ctx->SetS32(16, ctx->GetS32(16) + -19736);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(0));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4u), ctx->GetU32(0));
        ctx->SetS32(19, 1);
        // Each table entry is a pair: a signed halfword at offset N is added to the object pointer
        // to form register 4, and the word at N + 4 is the call target. Here the table is the
        // first word of the loaded pointer, and N is 40.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1656u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6))));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 40u)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 44u)));
        // The target is latched into a local before registers 31 and 4 are rewritten, so those
        // writes cannot affect which routine is called.
        uint _indirTarget5 = ctx->GetU32(3);
        // The link register gets the continuation address before each call. The callee saves this
        // value and hands it to RuntimeDispatcher.OnReturn, as sub_00320AA0 below does.
        ctx->SetU64(31, 0x003208D0u);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_indirTarget5, ctx, ram);
        // Stores the raw bits of floating-point register 0 into the stack word at offset 4 after
        // the call.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4u), ctx->GetFpuBits(0));
        // The pointer and the table entry are reloaded rather than reused, because the call may
        // have changed the registers. The same entry is then called a second time with the same
        // register 5.
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1656u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6))));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 40u)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 44u)));
        uint _indirTarget6 = ctx->GetU32(3);
        ctx->SetU64(31, 0x003208F0u);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_indirTarget6, ctx, ram);
        // Writes 1 to offset 1936 and 0 to offset 1904 of the object, then calls sub_00320AA0 with
        // register 4 set to that object.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 1936u), ctx->GetU32(19));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 1904u), ctx->GetU32(0));
        ctx->SetU64(31, 0x00320904u);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4u), ctx->GetFpuBits(0));
        RecompiledFunctions.sub_00320AA0(ctx, ram); // jal 0x00320aa0
        // Branches on the value sub_00320AA0 left in register 2: nonzero means the word at 1832
        // holds a usable value.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1828u)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 236u)));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 188u)));
            // Follows the chain from the word at 1828, to its word at 236, to that object's word
            // at 188. If the result is zero, only the flag write is done.
            if (ctx->GetU64(6) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 1952u), ctx->GetU32(19));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 816u)));
                // Register 5 is the signed halfword at offset 1376 of the object at 1828. The call
                // uses entry 528 of the table found at offset 816.
                ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 1376u)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 528u)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 532u)));
                uint _indirTarget14 = ctx->GetU32(3);
                ctx->SetU64(31, 0x00320A3Cu);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_indirTarget14, ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 1952u), ctx->GetU32(19));
            }
        }
        else
        {
            // Reached when sub_00320AA0 returned 0. The object is built here with sub_003C03B0
            // (argument 512) and then sub_00131AB8.
            ctx->SetU64(31, 0x00320914u);
            ctx->SetS32(4, 512);
            RecompiledFunctions.sub_003C03B0(ctx, ram); // jal 0x003c03b0
            ctx->SetU64(31, 0x0032091Cu);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            RecompiledFunctions.sub_00131AB8(ctx, ram); // jal 0x00131ab8
            // The new value goes into offset 1832, the same slot that sub_00320AA0 compares and
            // replaces.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 1832u), ctx->GetU32(2));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1828u)));
            // Calls entry 16 of the table at offset 508 of the new object, with register 5 set to
            // the word at 188 of the object at 1828→236, and register 6 set to 0.
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 508u)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 236u)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(8) + 16u)));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 20u)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 188u)));
            uint _indirTarget7 = ctx->GetU32(7);
            ctx->SetU64(31, 0x00320944u);
            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_indirTarget7, ctx, ram);
            ctx->SetU64(31, 0x0032094Cu);
            // Passes the address of the stack scratch area at offset 16 to sub_003DE498, and then
            // as register 5 to sub_0019EEB0.
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            RecompiledFunctions.sub_003DE498(ctx, ram); // jal 0x003de498
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1828u)));
            // Register 17 is reused to hold the scratch address so that it survives the calls up
            // to sub_003DE4A8. Its incoming value comes back from offset 80 in the epilogue.
            ctx->SetS32(17, ctx->GetS32(29) + 16);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00320964u);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 236u)));
            RecompiledFunctions.sub_0019EEB0(ctx, ram); // jal 0x0019eeb0
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1832u)));
            // The word at the scratch area is passed as register 5 to entry 96 of the 1832
            // object's table.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 508u)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 96u)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 100u)));
            uint _indirTarget8 = ctx->GetU32(3);
            ctx->SetU64(31, 0x00320980u);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_indirTarget8, ctx, ram);
            // Calls entry 40 of the same table again, this time with register 5 set to 1 and
            // register 6 set to 0.
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1832u)));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(5, 1);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 508u)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 40u)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 44u)));
            uint _indirTarget9 = ctx->GetU32(3);
            ctx->SetU64(31, 0x003209A0u);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_indirTarget9, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1828u)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 236u)));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 188u)));
            // Repeats the 1828→236→188 test. On zero, it only reloads the scratch word for the
            // call after the branch.
            if (ctx->GetU64(6) == ctx->GetU64(0))
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 816u)));
                ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 1376u)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 528u)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 532u)));
                uint _indirTarget10 = ctx->GetU32(3);
                ctx->SetU64(31, 0x003209CCu);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_indirTarget10, ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1828u)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 236u)));
                // Register 16 takes the word at offset 1424 of the 1828 object. After entry 288 of
                // the 816 table runs, register 16 becomes the first argument to sub_00251430, with
                // 38 in register 5 and the entry's result in register 6.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 1424u)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 188u)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 816u)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 288u)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 292u)));
                uint _indirTarget11 = ctx->GetU32(2);
                ctx->SetU64(31, 0x003209F0u);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_indirTarget11, ctx, ram);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00320A00u);
                ctx->SetS32(5, 38);
                RecompiledFunctions.sub_00251430(ctx, ram); // jal 0x00251430
                // Both branches reload register 5 from the scratch word, because the calls in this
                // branch overwrite it.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
            }
            // Calls sub_003DE4A8 with register 4 set to the scratch address and register 5 set to
            // its first word, which pairs with the earlier sub_003DE498 call on the same area.
            ctx->SetU64(31, 0x00320A0Cu);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            RecompiledFunctions.sub_003DE4A8(ctx, ram); // jal 0x003de4a8
        }
        // Shared tail for both branches. It calls sub_003BD250 without setting new arguments, then
        // passes its result to sub_003BFC60.
        ctx->SetU64(31, 0x00320A48u);
        RecompiledFunctions.sub_003BD250(ctx, ram); // jal 0x003bd250
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, 960);
        ctx->SetU64(31, 0x00320A60u);
        ctx->SetS32(6, 16);
        // Arguments are 960 in register 5, 16 in register 6, and 0 in registers 7 and 8.
        RecompiledFunctions.sub_003BFC60(ctx, ram); // jal 0x003bfc60
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, 960);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00320A74u);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // The value from sub_003BFC60 is kept in register 16 and passed to sub_0047C480 with 0 and
        // 960, the same size given to sub_003BFC60.
        RecompiledFunctions.sub_0047C480(ctx, ram); // jal 0x0047c480
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00320A80u);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        // sub_0034ECA8 receives the value from sub_003BFC60 and the object; its result is stored
        // at offset 1884 of the object.
        RecompiledFunctions.sub_0034ECA8(ctx, ram); // jal 0x0034eca8
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 1884u), ctx->GetU32(2));
        // Restores registers 16 to 19 and the link from the frame before the 112 bytes are
        // released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        // Hands the restored link value to RuntimeDispatcher.OnReturn.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function at 0x00320aa0
    public static unsafe void sub_00320AA0(CpuContext* ctx, byte* ram)
    {
        // As above, a true result from RuntimeDispatcher.CheckEntry leaves the function before its
        // 48-byte frame is created.
        if (RuntimeDispatcher.CheckEntry(0x00320aa0, ctx, ram)) return;
        // Builds a 48-byte frame: register 17 is saved at 16, register 16 at 32, and the link at
        // 0.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(16));
        // Register 17 keeps the object address, so the reads at 1828 and 1832 below refer to the
        // caller's object.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1828u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 236u)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 192u)));
        // The test on the word at 192 is taken before register 2 is cleared, so 0 is the default
        // result. A nonzero word at 192 returns 0 at once.
        bool br_c = !(ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!br_c)
        {
            bool proceed = true;
            // Register 4 still holds the word at 1828. A nonzero value is checked further through
            // its signed halfword at 1356.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1828u)));
            }
            else
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(4) + 1356u)));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1828u)));
                }
                else
                {
                    // A nonzero halfword at 1356 returns 0 and skips all calls.
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    proceed = false;
                }
            }
            if (proceed)
            {
                ctx->SetU64(31, 0x00320AECu);
                // On both paths that go on, register 2 holds the word at 1828. Its word at 236 is
                // the argument to sub_001D9E90, whose result is kept in register 16.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 236u)));
                RecompiledFunctions.sub_001D9E90(ctx, ram); // jal 0x001d9e90
                ctx->SetS32(3, 5308416);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00320AFCu);
                // The uint sum wraps modulo 2^32. Since 4294944428 is 2^32 - 22868, the address
                // read is 5308416 - 22868 = 5285548.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294944428u)));
                RecompiledFunctions.sub_00251AE8(ctx, ram); // jal 0x00251ae8
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00320B08u);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                // sub_003500A8 receives the result of sub_00251AE8 in register 4 and the earlier
                // result of sub_001D9E90 in register 5.
                RecompiledFunctions.sub_003500A8(ctx, ram); // jal 0x003500a8
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                // A zero result from sub_003500A8 makes the function return 0.
                if (ctx->GetU64(16) == ctx->GetU64(0))
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1832u)));
                    // If the result already equals the word at 1832, nothing is replaced and that
                    // word is used directly.
                    if (ctx->GetU64(6) == ctx->GetU64(16))
                    {
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1832u)));
                    }
                    else
                    {
                        // When a different, nonzero old value exists, entry 8 of its table at 508
                        // is called with register 5 set to 3 before the slot is overwritten. A
                        // zero old value skips that call.
                        bool br_e = ctx->GetU64(6) == ctx->GetU64(0);
                        ctx->SetS32(5, 3);
                        if (!br_e)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 508u)));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8u)));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12u)));
                            uint _indirTarget12 = ctx->GetU32(3);
                            ctx->SetU64(31, 0x00320B3Cu);
                            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(_indirTarget12, ctx, ram);
                        }
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 1832u), ctx->GetU32(16));
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1832u)));
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 1828u)));
                    // The object in 1832 is reloaded, and entry 32 of its table is called with
                    // register 5 set to the word at 188 of the object at 1828→236.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 508u)));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 236u)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 32u)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 36u)));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 188u)));
                    uint _indirTarget13 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x00320B64u);
                    ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(_indirTarget13, ctx, ram);
                    // Returns 1 only on this path, after the value in 1832 has been confirmed or
                    // replaced.
                    ctx->SetS32(2, 1);
                }
            }
        }
        // Restores registers 16 and 17 and the link, then releases the 48 bytes before
        // RuntimeDispatcher.OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

/*
 * Processes the entries produced for one structure, given in register 4, then recomputes two of
 * its halfword fields. All of this runs only when the word at structure offset 0x20 is nonzero.
 * Starting from a cursor of 0, sub_00251738 yields each next value until it returns 0, and
 * sub_00251578 turns each value into an object. Objects that pass several checks are offered to up
 * to two indirect calls through a table reached from the structure's field at offset 0x10.
 * Afterwards sub_00202120 fills offsets 0x1C and 0x1E, and the word at 0x20 is cleared.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // Entry: 0x201DE0
        public static unsafe void sub_00201DE0(CpuContext* ctx, byte* ram)
        {
            // Returns at once when the dispatcher handles this address, leaving the stack
            // untouched.
            if (RuntimeDispatcher.CheckEntry(0x00201DE0, ctx, ram)) return;

            // Opens a 0x60-byte frame: registers 16–20 are saved at 0x10–0x50 and the return
            // address at 0x00.
            ctx->SetS32(29, (ctx->GetS32(29) + -0x60));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000030, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000050, ctx->GetVec(16));
            // The structure pointer is kept in register 18 so it survives the calls.
            ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000040, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000020, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000010, ctx->GetVec(20));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000000, ctx->GetU64(31));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00000020)));
            bool bcond_9 = ctx->GetU64(2) == ctx->GetU64(0);
            // The cursor handed to sub_00251738 starts at 0 and then takes each value that
            // sub_00251738 returns.
            ctx->SetU64(20, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!bcond_9)
            {
                ctx->SetS32(19, unchecked((int)0x00510000));
                // The word at 0x00510000 plus 0xFFFFA6AC, wrapping in 32 bits, is the first
                // argument of both iteration calls. It is read again before every call that needs
                // it, because calls may change register 4.
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0xffffa6ac)));
                while (true)
                {
                    ctx->SetU64(31, 0x00201EB0UL);
                    ctx->SetU64(5, (ctx->GetU64(20) + ctx->GetU64(0)));
                    sub_00251738(ctx, ram);

                    bool bcond_70 = ctx->GetU64(2) != ctx->GetU64(0);
                    // The cursor takes the returned value before the test, so the loop stops at
                    // the first zero result.
                    ctx->SetU64(20, (ctx->GetU64(2) + ctx->GetU64(0)));
                    if (!bcond_70) break;

                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0xffffa6ac)));
                    ctx->SetU64(31, 0x00201E24UL);
                    ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_00251578(ctx, ram);

                    // Objects that are zero, or that are the structure itself, are skipped.
                    ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                    bool bcond_23 = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0xffffa6ac)));
                    if (bcond_23 || ctx->GetU64(16) == ctx->GetU64(18)) continue;

                    // An object passes only when its word at +0xC is nonzero and sub_002455B8
                    // returns nonzero for it. The unsigned test 0 < result turns any nonzero
                    // value, such as 5, into 1. A zero word skips the call and leaves register 2
                    // at 0.
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000000c)));
                    bool bcond_27 = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                    if (!bcond_27)
                    {
                        ctx->SetU64(31, 0x00201E4CUL);
                        sub_002455B8(ctx, ram);
                        ctx->SetU64(2, (ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL));
                    }

                    bool bcond_35 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0xffffa6ac)));
                    if (bcond_35) continue;

                    // A zero signed halfword at object offset 0xBC also skips the object.
                    ctx->SetS32(2, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 0x000000bc)));
                    bool bcond_38 = ctx->GetU64(2) == ctx->GetU64(0);
                    if (bcond_38) continue;

                    // The halfword at object offset 4 is kept in register 16 and passed in
                    // register 5 to the first table call. The table is pointed to by the first
                    // word of the structure's field at offset 0x10; its word at +0x24 is the
                    // target, and the signed halfword at +0x20 is added to the pointer passed in
                    // register 4.
                    ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00000010)));
                    ctx->SetS32(16, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 0x00000004)));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000000)));
                    ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x00000020)));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000024)));
                    uint target = ctx->GetU32(2);
                    ctx->SetU64(31, 0x00201E84UL);
                    ctx->SetS32(4, unchecked((int)(ctx->GetS32(17) + ctx->GetS32(4))));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);

                    // A nonzero result makes a second call through the same table, using +0x40 and
                    // +0x44, with the same halfword and with register 6 set to 0.
                    bool bcond_56 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                    if (!bcond_56)
                    {
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000000)));
                        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x00000040)));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000044)));
                        uint secondTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 0x00201EA4UL);
                        ctx->SetS32(4, unchecked((int)(ctx->GetS32(17) + ctx->GetS32(4))));
                        RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
                    }

                    // Register 4 is reloaded so the next pass starts with the global word.
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0xffffa6ac)));
                }

                // sub_00202120 is called with 6 and then with 2, register 6 being zero each time,
                // and the low 16 bits of each result are stored at offsets 0x1C and 0x1E.
                ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetS32(5, unchecked((int)(0x00000000 + 0x00000006)));
                ctx->SetU64(31, 0x00201EC8UL);
                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_00202120(ctx, ram);

                Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 0x0000001c, (ushort)(ctx->GetU32(2)));
                ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetS32(5, unchecked((int)(0x00000000 + 0x00000002)));
                ctx->SetU64(31, 0x00201EDCUL);
                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_00202120(ctx, ram);

                Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 0x0000001e, (ushort)(ctx->GetU32(2)));
                // Clearing the word at 0x20 means a later call for this structure skips the whole
                // block until the word is set nonzero again.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x00000020, ctx->GetU32(0));
            }

            // The saved registers come back from their slots, and the 0x60-byte frame is released
            // before the dispatcher continues at the restored return address.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000050));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000040));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000030));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000020));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000010));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000000));
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 0x00000060)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}

/*
 * Runs a fixed sequence of calls on shared global words and the two incoming arguments, then walks
 * a table of 28-byte entries inside a block returned by a setup call. For each entry that passes
 * three nonzero checks it calls a handler through the dispatcher, and it clears that entry's slot
 * when the handler returns nonzero. Registers 16 to 23, 30 and 31 are saved in a 176-byte frame
 * below register 29 on entry and restored before the return through RuntimeDispatcher.OnReturn.
 * The arguments in registers 4 and 5 are kept in registers 20 and 19 for the whole body.
 * sub_0032C210 only moves register 29 up by 432 and continues into sub_0032C218.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
// ============================================================
// FUNCTION sub_0032C050 @ 0x0032C050 - 0x0032C210
// ============================================================
public static unsafe void sub_0032C050(CpuContext* ctx, byte* ram)
{
    // When CheckEntry reports true, the body is skipped with no register or memory changes.
    if (RuntimeDispatcher.CheckEntry(0x32C050u, ctx, ram))
    {
        return;
    }
    // Opens the frame; every save below uses offsets 16 to 160 from the new register 29, and the
    // same 176 is added back at the end.
    ctx->SetS32(29, ctx->GetS32(29) + -176);
    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
    // Registers 16, 22 and 30 hold the base 4784128. The word at base+9400 is re-read before
    // nearly every call rather than kept, so a call that changes it is seen by the steps after it.
    ctx->SetS32(16, 4784128);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
    ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 9400u)));
    ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(22));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(23));
    ctx->SetU64(22, ctx->GetU64(16) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(30));
    ctx->SetS32(23, 5308416);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(21));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
    // Register 31 is overwritten before every call, which is why its incoming value was saved at
    // frame offset 16 first.
    ctx->SetU64(31, 3326124ul);
    ctx->SetS32(30, 4784128);
    sub_0020B040(ctx, ram);
    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 9400u)));
    ctx->SetU64(31, 3326136ul);
    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
    sub_00252978(ctx, ram);
    ctx->SetS32(4, 65536);
    ctx->SetU64(31, 3326148ul);
    // The argument becomes 65536 | 24584 = 90120. The value sub_003C03B0 leaves in register 2 is
    // passed straight to sub_0034B780, and that call's result is kept in register 18 as the block
    // used by the loop and the final calls.
    ctx->SetU64(4, ctx->GetU64(4) | 24584ul);
    sub_003C03B0(ctx, ram);
    ctx->SetU64(31, 3326156ul);
    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
    sub_0034B780(ctx, ram);
    ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 9400u)));
    ctx->SetU64(31, 3326172ul);
    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
    sub_0032D6D0(ctx, ram);
    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 9400u)));
    ctx->SetU64(31, 3326184ul);
    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
    sub_00252978(ctx, ram);
    ctx->SetS32(2, 65536);
    // The count is read from register 18 + 65536 + 24580. Because it is sign-extended and compared
    // with zero, a zero or negative count skips the loop.
    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(2));
    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24580u)));
    bool skipLoop = ctx->GetS64(3) <= 0L;
    // Register 2 becomes 32796 just before it is added to register 18, so the first entry cursor
    // sits at block + 32796. Register 21 keeps block + 65536 so the count can be re-read.
    ctx->SetU64(2, ctx->GetU64(0) | 32796ul);
    if(!skipLoop)
    {
        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(16, ctx->GetS32(18) + ctx->GetS32(2));
        bool keepGoing;
        do
        {
            // Each entry is read at the cursor minus 4 and at the cursor itself. A zero in the
            // word at cursor-4, in the word at offset 56 of what that word points to, or at the
            // cursor skips the handler for that entry.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294967292u)));
            if(ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 24580u)));
            }
            else
            {
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56u)));
                if(ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 24580u)));
                }
                else
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    if(ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 24580u)));
                    }
                    else
                    {
                        // The handler is found from the object whose address is stored at register
                        // 19. Its word at offset 108 is the call target, and its signed halfword
                        // at offset 104 is added to register 19 to form the first argument. The
                        // second argument is the word at offset 28 of the entry's second-level
                        // pointer.
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 28u)));
                        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104u)));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108u)));
                        uint target = ctx->GetU32(2);
                        ctx->SetU64(31, 3326276ul);
                        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        // A nonzero result clears the word at the cursor, so that entry fails the
                        // cursor check on any later pass.
                        if(ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
                        }
                        // The count is re-read after every entry, so a handler that changes it
                        // changes how far the walk goes.
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 24580u)));
                    }
                }
            }
            // Register 17 counts from 0 and the cursor steps 28 bytes. With a count of 3, the
            // cursors block+32796, +32824 and +32852 are visited, and the loop stops when register
            // 17 reaches 3.
            ctx->SetS32(17, ctx->GetS32(17) + 1);
            ctx->SetU64(2, (ulong)(ctx->GetS64(17) < ctx->GetS64(2) ? 1 : 0));
            keepGoing = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(16, ctx->GetS32(16) + 28);
        } while (keepGoing);
    }
    // Adding 4294944384 to register 23 wraps in 32 bits to 5308416 - 22912 = 5285504. The word at
    // that address is the first argument here and in the following call.
    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4294944384u)));
    ctx->SetS32(6, 1397293056);
    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 9400u)));
    // Register 8 gets the frame base. After sub_00256290 returns, the word at that base is read
    // and passed in register 8 to sub_00256350.
    ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0));
    ctx->SetS32(7, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(30) + 9412u)));
    ctx->SetU64(31, 3326332ul);
    ctx->SetU64(6, ctx->GetU64(6) | 19785ul);
    sub_00256290(ctx, ram);
    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4294944384u)));
    ctx->SetS32(2, 1);
    ctx->SetS32(7, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(30) + 9412u)));
    ctx->SetS32(6, 1397293056);
    // Stores the halfword 1 at offset 100 of the reloaded pointer before sub_00256350 runs.
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 100u, (ushort)ctx->GetU32(2));
    ctx->SetU64(6, ctx->GetU64(6) | 19785ul);
    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 9400u)));
    ctx->SetU64(31, 3326368ul);
    ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
    sub_00256350(ctx, ram);
    ctx->SetS32(3, 4784128);
    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 9400u)));
    ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 9408u)));
    ctx->SetU64(31, 3326388ul);
    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
    sub_0032D820(ctx, ram);
    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 9400u)));
    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
    ctx->SetU64(31, 3326404ul);
    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
    sub_0020B598(ctx, ram);
    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 9400u)));
    ctx->SetU64(31, 3326416ul);
    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
    sub_0020BE20(ctx, ram);
    // sub_0034B800 with argument 3 runs only when the block in register 18 is nonzero; register 4
    // is loaded either way.
    bool isNull = ctx->GetU64(18) == ctx->GetU64(0);
    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
    if(!isNull)
    {
        ctx->SetU64(31, 3326432ul);
        ctx->SetS32(5, 3);
        sub_0034B800(ctx, ram);
    }
    // Restores the saved registers from the same offsets they were stored at, then closes the
    // frame and returns via OnReturn with the restored register 31.
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
    ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
    ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
    ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
    ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
    ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
    ctx->SetS32(29, ctx->GetS32(29) + 176);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

// ============================================================
// FUNCTION sub_0032C210 @ 0x0032C210 - 0x0032C3C0
// ============================================================
public static unsafe void sub_0032C210(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x32C210u, ctx, ram))
    {
        return;
    }
    // Raises register 29 by 432 and passes control to sub_0032C218 without saving or restoring
    // anything. That function therefore runs with the adjusted register 29, and this method adds
    // no return step of its own.
    ctx->SetS32(29, ctx->GetS32(29) + 432);
    sub_0032C218(ctx, ram);
}
}

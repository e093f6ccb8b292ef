/*
 * Two routines that work on a shared CpuContext register file and on emulated PS2 RAM.
 * sub_00288B20 reads a selector word at offset 1036 of the object passed in register 4. It uses
 * that selector to pick one of eleven handler calls through a jump table in RAM, runs a fixed
 * series of calls on a pointer it obtained, and returns the pointer from a second sub_00344028
 * call in register 2. sub_00288CD8 is the handler called by the first case. It tests the value
 * passed in register 5 against up to five addresses with sub_0047C808, and on a zero result looks
 * up an entry with sub_0034A810 and hands it to sub_003DFCA0 together with the pointer passed in
 * register 6. Both routines follow MIPS conventions: register 29 is the stack pointer, 31 the
 * return address and 0 reads as zero, while registers 4 to 8 carry arguments and 2 the result.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Arm;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // Function: 0x00288B20
        public static unsafe void sub_00288B20(CpuContext* ctx, byte* ram)
        {
            // When RuntimeDispatcher.CheckEntry returns true the routine exits before touching the
            // stack or any register, so no frame is built and OnReturn is not called on that path.
            if (RuntimeDispatcher.CheckEntry(0x288B20, ctx, ram)) return;
            // Reserves a 64-byte frame: registers 16, 17 and 18 are saved as full 128-bit values
            // at offsets 48, 32 and 16, and the return address as 64 bits at offset 0; the
            // epilogue reloads from the same offsets before adding 64 back.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)-64)); // addiu
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16)); // sq
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17)); // sq
            // Adding register 0 makes a plain copy; the first argument is kept in register 16
            // because register 4 is overwritten for the call below.
            ctx->SetU64(16, (ulong)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0))); // move
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18)); // sq
            ctx->SetU64(17, (ulong)((ulong)ctx->GetU64(5) + (ulong)ctx->GetU64(0))); // move
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31)); // sd
            // Register 31 gets the address after the call pair before the call runs; the argument
            // load that follows still happens before sub_00344028 is invoked, so the callee sees
            // register 4 = 32 << 8 = 8192.
            ctx->SetU64(31, 0x288B44); // jal
            ctx->SetS32(4, (int)((int)((uint)(32) << 8))); // lui
            sub_00344028(ctx, ram);
            // The result of sub_00344028 arrives in register 2 and is kept in callee-saved
            // register 18 for the rest of the routine; the halfword at that address is then set to
            // zero.
            ctx->SetU64(18, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0))); // move
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 0, (ushort)(ctx->GetU32(0))); // sh
            // Loads the selector word at offset 1036 of the first argument's object.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1036)); // lw
            // Unsigned compare against 16: register 2 becomes 1 for selectors 0 to 15 and 0
            // otherwise, so a negative word, read as a large unsigned value, also skips the table
            // and goes straight to the common tail.
            ctx->SetU64(2, (ulong)((ulong)((((ulong)ctx->GetU64(3)) < ((ulong)16)) ? 1UL : 0UL))); // sltiu
            bool outOfRange = (ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0);
            // Register 2 is loaded with 0x4C0000 on both paths; only the table path adds to it,
            // and on the skip path the next call's result replaces it.
            ctx->SetS32(2, (int)((int)((uint)(76) << 16))); // lui
            if (!outOfRange)
            {
                // Table address = selector * 4 + 0x4C62D0; for selector 3 that is 12 + 0x4C62D0 =
                // 0x4C62DC, and the word stored there is the target matched by the switch below.
                ctx->SetS32(3, (int)((int)ctx->GetU32(3) << 2)); // sll
                ctx->SetS32(2, (int)(ctx->GetS32(2) + (int)25296)); // addiu
                ctx->SetS32(3, (int)(ctx->GetS32(3) + (int)ctx->GetS32(2))); // addu
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0)); // lw
                // Each case matches one target address; every handler call receives registers 16,
                // 17 and 18 (the two arguments and the pointer kept in 18) as registers 4, 5 and
                // 6, and then joins the common tail.
                switch (ctx->GetU32(4)) // jr (switch)
                {
                    case 0x288B74:
                        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0))); // move
                        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0))); // move
                        ctx->SetU64(31, 0x288B84); // jal
                        // Register 6 is set after the return address but still before the call, so
                        // the handler gets the pointer as its third argument.
                        ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0))); // move
                        sub_00288CD8(ctx, ram);
                        break;
                    case 0x288B8C:
                        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0))); // move
                        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0))); // move
                        ctx->SetU64(31, 0x288B9C); // jal
                        ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0))); // move
                        sub_00288E58(ctx, ram);
                        break;
                    case 0x288BA4:
                        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0))); // move
                        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0))); // move
                        ctx->SetU64(31, 0x288BB4); // jal
                        ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0))); // move
                        sub_00289130(ctx, ram);
                        break;
                    case 0x288BBC:
                        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0))); // move
                        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0))); // move
                        ctx->SetU64(31, 0x288BCC); // jal
                        ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0))); // move
                        sub_002894E0(ctx, ram);
                        break;
                    case 0x288BD4:
                        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0))); // move
                        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0))); // move
                        ctx->SetU64(31, 0x288BE4); // jal
                        ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0))); // move
                        sub_00289708(ctx, ram);
                        break;
                    case 0x288BEC:
                        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0))); // move
                        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0))); // move
                        ctx->SetU64(31, 0x288BFC); // jal
                        ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0))); // move
                        sub_00289A20(ctx, ram);
                        break;
                    case 0x288C04:
                        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0))); // move
                        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0))); // move
                        ctx->SetU64(31, 0x288C14); // jal
                        ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0))); // move
                        sub_00289D08(ctx, ram);
                        break;
                    case 0x288C1C:
                        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0))); // move
                        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0))); // move
                        ctx->SetU64(31, 0x288C2C); // jal
                        ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0))); // move
                        sub_0028A348(ctx, ram);
                        break;
                    case 0x288C34:
                        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0))); // move
                        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0))); // move
                        ctx->SetU64(31, 0x288C44); // jal
                        ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0))); // move
                        sub_0028A4B0(ctx, ram);
                        break;
                    case 0x288C4C:
                        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0))); // move
                        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0))); // move
                        ctx->SetU64(31, 0x288C5C); // jal
                        ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0))); // move
                        sub_0028A6E8(ctx, ram);
                        break;
                    case 0x288C64:
                        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0))); // move
                        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0))); // move
                        ctx->SetU64(31, 0x288C74); // jal
                        ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0))); // move
                        sub_0028A920(ctx, ram);
                        break;
                    // A target equal to the tail's own address calls no handler and just
                    // continues.
                    case 0x288C74:
                        break;
                    default:
                        // Any other target is handed to RuntimeDispatcher.JumpIndirect and the
                        // routine returns at once; the epilogue below does not run on this path.
                        RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                        return;
                }
            }
            // The common tail passes the pointer in register 18 to sub_003DFC40, sub_002753B8,
            // then sub_003DFC40 twice more; register 4 is reloaded from register 18 before each
            // call because a callee may change register 4.
            ctx->SetU64(31, 0x288C7C); // jal
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0))); // move
            sub_003DFC40(ctx, ram);
            ctx->SetU64(31, 0x288C84); // jal
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0))); // move
            sub_002753B8(ctx, ram);
            ctx->SetU64(31, 0x288C8C); // jal
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0))); // move
            sub_003DFC40(ctx, ram);
            ctx->SetU64(31, 0x288C94); // jal
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0))); // move
            sub_003DFC40(ctx, ram);
            // Uses the result of the last sub_003DFC40 call: register 4 = (result + 1) * 2, so a
            // result of 10 passes 22 to sub_00344028.
            ctx->SetS32(2, (int)(ctx->GetS32(2) + (int)1)); // addiu
            ctx->SetU64(31, 0x288CA0); // jal
            ctx->SetS32(4, (int)((int)((uint)(ctx->GetS32(2)) << 1))); // sll
            sub_00344028(ctx, ram);
            // The new pointer goes to register 16 and becomes the first argument of sub_003DFCA0,
            // with the first pointer from register 18 as its second argument.
            ctx->SetU64(16, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0))); // move
            ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0))); // move
            ctx->SetU64(31, 0x288CB0); // jal
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0))); // move
            sub_003DFCA0(ctx, ram);
            ctx->SetU64(31, 0x288CB8); // jal
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0))); // move
            // The first pointer is passed to sub_00344060 only after the sub_003DFCA0 call, which
            // is its last use here.
            sub_00344060(ctx, ram);
            // The routine's result in register 2 is the pointer from the second sub_00344028 call.
            ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0))); // move
            // Reloads the saved registers and return address from the prologue's offsets, then
            // releases the 64 bytes so the caller sees register 29 unchanged.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq
            ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0)); // ld
            ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)64)); // addiu
            // Control goes back through RuntimeDispatcher.OnReturn with the restored return
            // address.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        // Function: 0x00288CD8
        public static unsafe void sub_00288CD8(CpuContext* ctx, byte* ram)
        {
            // As in sub_00288B20, a true result from CheckEntry skips the whole body, including
            // the frame setup.
            if (RuntimeDispatcher.CheckEntry(0x288CD8, ctx, ram)) return;
            // Same 64-byte layout as sub_00288B20: register 16 at 48, 17 at 32, 18 at 16, return
            // address at 0.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)-64)); // addiu
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17)); // sq
            // Arguments are kept in callee-saved registers: 17 holds the first (an object read at
            // offsets 0, 28 and 124 below), 16 the second, and 18 the third (passed to
            // sub_003DFCA0).
            ctx->SetU64(17, (ulong)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0))); // move
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16)); // sq
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18)); // sq
            ctx->SetU64(16, (ulong)((ulong)ctx->GetU64(5) + (ulong)ctx->GetU64(0))); // move
            ctx->SetS32(4, (int)((int)((uint)(76) << 16))); // lui
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31)); // sd
            ctx->SetU64(18, (ulong)((ulong)ctx->GetU64(6) + (ulong)ctx->GetU64(0))); // move
            ctx->SetU64(31, 0x288D04); // jal
            // Register 4 = 0x4C0000 + 25360 = 0x4C6310, and register 5 still holds the second
            // argument, so sub_0047C808 is called with that address and the second argument; only
            // whether its result is zero is used.
            ctx->SetS32(4, (int)ctx->GetS32(4) + (int)25360); // addiu
            sub_0047C808(ctx, ram);
            // A zero result selects the branch below; a nonzero result moves on to the next of up
            // to five addresses.
            bool firstDiffers = !((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0));
            // Register 4 is reset to 0x4C0000 on both paths; the chain below adds a new low part
            // to it, and the zero branch replaces it.
            ctx->SetS32(4, (int)((int)((uint)(76) << 16))); // lui
            if (!firstDiffers)
            {
                // Arguments for sub_0034A810: register 4 = 0x510000 + 19760 = 0x514D30, register 5
                // = 0x4C6320, register 6 = 0.
                ctx->SetS32(4, (int)((int)((uint)(81) << 16))); // lui
                ctx->SetS32(5, (int)((int)((uint)(76) << 16))); // lui
                ctx->SetS32(5, (int)ctx->GetS32(5) + (int)25376); // addiu
                ctx->SetS32(4, (int)ctx->GetS32(4) + (int)19760); // addiu
                ctx->SetU64(31, 0x288D24); // jal
                ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0))); // move
                sub_0034A810(ctx, ram);
                // A zero result from sub_0034A810 leaves register 5 at zero; otherwise register 5
                // is the word at the returned address, so a zero result is never read through.
                bool notFound = (ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0))); // move
                if (!notFound)
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0)); // lw
                ctx->SetU64(31, 0x288D38); // jal
                ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0))); // move
                // sub_003DFCA0 gets the third argument as register 4 and the looked-up word (or 0)
                // as register 5.
                sub_003DFCA0(ctx, ram);
                ctx->SetS32(3, (int)((int)((uint)(76) << 16))); // lui
                // The word at offset 0 of the first argument gates the extra call; register 5 is
                // set to 0x4C6330 on both outcomes, and only sub_0027A1D0 uses it.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0)); // lw
                bool noFirstField = (ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                ctx->SetS32(5, (int)ctx->GetS32(3) + (int)25392); // addiu
                if (!noFirstField)
                {
                    // The second gate is the word at offset 28, which also becomes the first
                    // argument of sub_0027A1D0.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28)); // lw
                    bool noSecondField = (ulong)ctx->GetU64(4) == (ulong)ctx->GetU64(0);
                    // Register 16 is restored here and on every other path because the shared
                    // epilogue reloads only registers 17, 18 and 31; any new path must do the same
                    // or it returns with the second argument still in register 16.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq
                    if (!noSecondField)
                    {
                        // Arguments for sub_0027A1D0: register 4 = word at offset 28, 5 =
                        // 0x4C6330, 6 = (60315 << 16) | 6244, 7 = word at offset 124, 8 = 0.
                        ctx->SetS32(6, (int)unchecked((int)((uint)(60315) << 16))); // lui
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124)); // lw
                        ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(6) | (ulong)6244ul)); // ori
                        ctx->SetU64(31, 0x288D68); // jal
                        ctx->SetU64(8, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0))); // move
                        sub_0027A1D0(ctx, ram);
                        // Reloaded again after the call, from the same saved slot.
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq
                    }
                }
                else
                {
                    // When the word at offset 0 is zero, the lookup above has already run and only
                    // register 16 is restored.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq
                }
            }
            else
            {
                // Set by the second, third and fourth matches so that they share one lookup block
                // below; the fifth match has its own copy and leaves this false.
                bool lookUpEntry = false;
                ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0))); // move
                ctx->SetU64(31, 0x288D7C); // jal
                // Second candidate address 0x4C0000 + 25408 = 0x4C6340; register 5 is first
                // reloaded from register 16 because the previous call may have changed it.
                ctx->SetS32(4, (int)ctx->GetS32(4) + (int)25408); // addiu
                sub_0047C808(ctx, ram);
                bool secondDiffers = !((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0));
                ctx->SetS32(4, (int)((int)((uint)(76) << 16))); // lui
                // On a zero result only the lookup key 0x4C6350 is chosen here, and register 4 is
                // left as 0x510000 for the shared block to complete.
                if (!secondDiffers)
                {
                    ctx->SetS32(4, (int)((int)((uint)(81) << 16))); // lui
                    ctx->SetS32(5, (int)((int)((uint)(76) << 16))); // lui
                    ctx->SetS32(5, (int)ctx->GetS32(5) + (int)25424); // addiu
                    lookUpEntry = true;
                }
                else
                {
                    ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0))); // move
                    ctx->SetU64(31, 0x288DA0); // jal
                    // Third candidate 0x4C6368, paired with key 0x4C6378.
                    ctx->SetS32(4, (int)ctx->GetS32(4) + (int)25448); // addiu
                    sub_0047C808(ctx, ram);
                    bool thirdDiffers = !((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0));
                    ctx->SetS32(4, (int)((int)((uint)(76) << 16))); // lui
                    if (!thirdDiffers)
                    {
                        ctx->SetS32(4, (int)((int)((uint)(81) << 16))); // lui
                        ctx->SetS32(5, (int)((int)((uint)(76) << 16))); // lui
                        ctx->SetS32(5, (int)ctx->GetS32(5) + (int)25464); // addiu
                        lookUpEntry = true;
                    }
                    else
                    {
                        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0))); // move
                        ctx->SetU64(31, 0x288DC4); // jal
                        // Fourth candidate 0x4C6390, paired with key 0x4C63A0.
                        ctx->SetS32(4, (int)ctx->GetS32(4) + (int)25488); // addiu
                        sub_0047C808(ctx, ram);
                        bool fourthDiffers = !((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0));
                        ctx->SetS32(4, (int)((int)((uint)(76) << 16))); // lui
                        if (!fourthDiffers)
                        {
                            ctx->SetS32(4, (int)((int)((uint)(81) << 16))); // lui
                            ctx->SetS32(5, (int)((int)((uint)(76) << 16))); // lui
                            ctx->SetS32(5, (int)ctx->GetS32(5) + (int)25504); // addiu
                            lookUpEntry = true;
                        }
                        else
                        {
                            ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0))); // move
                            ctx->SetU64(31, 0x288E0C); // jal
                            // Fifth candidate 0x4C63B8; if all five results are nonzero, nothing
                            // further is called and only register 16 is restored.
                            ctx->SetS32(4, (int)ctx->GetS32(4) + (int)25528); // addiu
                            sub_0047C808(ctx, ram);
                            bool fifthDiffers = !((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0));
                            // Register 16 is restored before the branch, so both outcomes of this
                            // last test already meet the epilogue's needs.
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq
                            if (!fifthDiffers)
                            {
                                // Fifth match: the same lookup as the shared block, but with key
                                // 0x4C63C8 and done inline.
                                ctx->SetS32(4, (int)((int)((uint)(81) << 16))); // lui
                                ctx->SetS32(5, (int)((int)((uint)(76) << 16))); // lui
                                ctx->SetS32(5, (int)ctx->GetS32(5) + (int)25544); // addiu
                                ctx->SetS32(4, (int)ctx->GetS32(4) + (int)19760); // addiu
                                ctx->SetU64(31, 0x288E2C); // jal
                                ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0))); // move
                                sub_0034A810(ctx, ram);
                                bool notFound = (ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                                ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0))); // move
                                if (!notFound)
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0)); // lw
                                ctx->SetU64(31, 0x288E40); // jal
                                ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0))); // move
                                sub_003DFCA0(ctx, ram);
                                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq
                            }
                        }
                    }
                }
                if (lookUpEntry)
                {
                    // Completes register 4 as 0x510000 + 19760 = 0x514D30, the same address used
                    // by the first and fifth matches; this relies on each matching branch having
                    // loaded 0x510000.
                    ctx->SetS32(4, (int)ctx->GetS32(4) + (int)19760); // addiu
                    ctx->SetU64(31, 0x288DE4); // jal
                    ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0))); // move
                    sub_0034A810(ctx, ram);
                    bool notFound = (ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                    ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0))); // move
                    // As above, a zero result leaves register 5 at 0 instead of reading through
                    // it.
                    if (!notFound)
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0)); // lw
                    ctx->SetU64(31, 0x288DF8); // jal
                    ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0))); // move
                    sub_003DFCA0(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq
                }
            }
            // Register 16 was already reloaded on every path, so only registers 17, 18 and the
            // return address are read before the frame is released.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq
            ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0)); // ld
            ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)64)); // addiu
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}

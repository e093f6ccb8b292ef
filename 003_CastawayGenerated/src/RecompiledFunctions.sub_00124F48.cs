/*
 * Runs one routine over an emulated CPU state. `ctx` holds the register file and `ram` the memory,
 * with register 29 as the stack pointer, register 31 as the return address and register 0 read as
 * zero, so adding register 0 just copies a value. The routine takes an object pointer in register
 * 4 and a float in FPU register 12, and counts the float down against a float field of that
 * object. It then runs six query rounds through sub_00411190, sub_00463330 or sub_004631D0, and
 * sub_00462B08, and picks a branch from the six results and from the object's state word at +8.
 * Most branches end by calling sub_002737C8 with one of two constants on an object cached at
 * 0x0049292C, which is set up on first use. After the entry check, every exit runs through the
 * shared restore sequence at the end.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Inputs arrive in registers 4 and F12, not as C# parameters. Effects are left in memory and
    /// in registers the routine does not restore; the saved ones are reloaded before returning.
    /// </summary>
    public static unsafe void sub_00124F48(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this address, the body is skipped before any frame is pushed,
        // so nothing needs undoing.
        if (RuntimeDispatcher.CheckEntry(0x00124F48u, ctx, ram)) {
            return;
        }
        // Reserves a 208-byte frame. Slots 0x00, 0x04, 0x08 and 0x10 are scratch used below, and
        // 0x20 to 0xC3 hold saved registers. The epilogue adds 208 back, so every path must reach
        // it with register 29 unchanged.
        ctx->SetS32(29, ((ctx->GetS32(29) + -208)));
        // Register 20's 128-bit contents are saved before the following lines reuse it to hold the
        // object pointer for the whole routine.
        Ps2Memory.Write128(ctx, ram, unchecked((ctx->GetU32(29) + 0x00000070u)), ctx->GetVec(20));
        // FPU register 20 is saved the same way so it can carry the float argument across calls;
        // it is reloaded from offset 0xC0 at the end.
        Ps2Memory.Write32(ctx, ram, unchecked((ctx->GetU32(29) + 0x000000C0u)), ctx->GetFpuBits(20));
        // Keeps the object pointer in register 20, because register 4 is rewritten to set up every
        // call below.
        ctx->SetU64(20, unchecked((ctx->GetU64(4) + ctx->GetU64(0))));
        // Saves registers 16 to 19, 21 to 23, 30 and the return address; the body overwrites
        // these, and the epilogue reloads them from the same offsets.
        Ps2Memory.Write128(ctx, ram, unchecked((ctx->GetU32(29) + 0x000000B0u)), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked((ctx->GetU32(29) + 0x000000A0u)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, unchecked((ctx->GetU32(29) + 0x00000090u)), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, unchecked((ctx->GetU32(29) + 0x00000080u)), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, unchecked((ctx->GetU32(29) + 0x00000060u)), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, unchecked((ctx->GetU32(29) + 0x00000050u)), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, unchecked((ctx->GetU32(29) + 0x00000040u)), ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, unchecked((ctx->GetU32(29) + 0x00000030u)), ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, unchecked((ctx->GetU32(29) + 0x00000020u)), ctx->GetU64(31));
        // Loads the object's state word at +8. Zero skips all work and goes straight to label8 and
        // the restore sequence.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(20) + 0x00000008u)))));
        bool skip0 = ctx->GetU64(2) == ctx->GetU64(0);
        // Copied ahead of the branch so that FPU register 20 holds the float argument on both
        // paths.
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        if (!skip0) {
            // A zero word at +0x2D4 triggers sub_00127A80 first. Register 4 still holds the object
            // pointer from entry, so that call receives it.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(20) + 0x000002D4u)))));
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                ctx->SetU64(31, 0x00124F9Cu);
                sub_00127A80(ctx,ram);
            }
            ctx->SetU64(31, 0x00124FA4u);
            ctx->SetU64(4, unchecked((ctx->GetU64(20) + ctx->GetU64(0))));
            // sub_00143650 takes the object, and a nonzero return enables the countdown below. The
            // same call is repeated with the same argument as the gate for each later branch.
            sub_00143650(ctx,ram);
            bool skipTimer = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 19 holds 0x004A0000 on every route into label0, because label0 reads the
            // word at 0x004A0680 through it.
            ctx->SetS32(19, 0x004A0000);
            if (!skipTimer) {
                // F0 becomes the float at +0x14 minus the argument, and F1 takes the bits of
                // register 0, which is 0.0. The condition flag records whether F0 <= 0. For
                // example, 0.5 with an argument of 0.2 leaves 0.3 and nothing more happens, while
                // 0.1 with 0.2 gives -0.1, which triggers the branch.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(20) + 0x00000014u))));
                ctx->SetFpuBits(1, ctx->GetU32(0));
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[20]);
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
                {
                    int cond0 = ctx->Cop1Condition ? 0 : 1;
                    // The difference is always written back first. When it reached zero or below,
                    // the next line overwrites it with 0.0, so this step leaves no negative value
                    // in the field.
                    Ps2Memory.Write32(ctx, ram, unchecked((ctx->GetU32(20) + 0x00000014u)), ctx->GetFpuBits(0));
                    if (cond0 == 0) {
                        Ps2Memory.Write32(ctx, ram, unchecked((ctx->GetU32(20) + 0x00000014u)), ctx->GetFpuBits(1));
                        ctx->SetU64(31, 0x00124FD4u);
                        ctx->SetU64(4, unchecked((ctx->GetU64(20) + ctx->GetU64(0))));
                        // Once the countdown runs out, sub_00125F38 picks which constant is sent.
                        // A nonzero return takes the first-constant path that jumps to label0; a
                        // zero return takes the second-constant path after it.
                        sub_00125F38(ctx,ram);
                        bool cond1 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(16, 0x00490000);
                        if (!cond1) {
                            // Lazy setup of the cached pointer at 0x0049292C. When it is empty,
                            // sub_003C03B0 is called with 140, its result goes to sub_00273678,
                            // and the value that call leaves in register 2 is stored so later
                            // passes reuse it. The same block recurs before every sub_002737C8
                            // call below.
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(16) + 0x0000292Cu)))));
                            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                                ctx->SetU64(31, 0x00124FF0u);
                                ctx->SetS32(4, 140);
                                sub_003C03B0(ctx,ram);
                                ctx->SetU64(31, 0x00124FF8u);
                                ctx->SetU64(4, unchecked((ctx->GetU64(2) + ctx->GetU64(0))));
                                sub_00273678(ctx,ram);
                                Ps2Memory.Write32(ctx, ram, unchecked((ctx->GetU32(16) + 0x0000292Cu)), ctx->GetU32(2));
                            }
                            // Register 5 is built in two steps: an upper half, then an OR of the
                            // low 16 bits. This pair and the pair -926023680 with 55855 are the
                            // only two values this routine passes to sub_002737C8.
                            ctx->SetS32(5, -1297285120);
                            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(16) + 0x0000292Cu)))));
                            ctx->SetU64(31, 0x0012500Cu);
                            ctx->SetU64(5, unchecked((ctx->GetU64(5) | 16077)));
                            sub_002737C8(ctx,ram);
                            ctx->SetS32(19, 0x004A0000);
                            // Jumps over the second-constant call that follows, straight into the
                            // query rounds.
                            goto label0;
                        }
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(16) + 0x0000292Cu)))));
                        if (ctx->GetU64(2) == ctx->GetU64(0)) {
                            ctx->SetU64(31, 0x00125028u);
                            ctx->SetS32(4, 140);
                            sub_003C03B0(ctx,ram);
                            ctx->SetU64(31, 0x00125030u);
                            ctx->SetU64(4, unchecked((ctx->GetU64(2) + ctx->GetU64(0))));
                            sub_00273678(ctx,ram);
                            Ps2Memory.Write32(ctx, ram, unchecked((ctx->GetU32(16) + 0x0000292Cu)), ctx->GetU32(2));
                        }
                        // Same lazy setup and call as above, but with the second constant; this
                        // runs when sub_00125F38 returns zero.
                        ctx->SetS32(5, -926023680);
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(16) + 0x0000292Cu)))));
                        ctx->SetU64(31, 0x00125044u);
                        ctx->SetU64(5, unchecked((ctx->GetU64(5) | 55855)));
                        sub_002737C8(ctx,ram);
                        ctx->SetS32(19, 0x004A0000);
                    }
                }
            }
            label0:;
            // Each query round calls sub_00411190 with the word at 0x004A0680 and 0. It passes
            // that handle with 0 to sub_00463330, then calls sub_00462B08 with the handle, that
            // second result, 0 and an entry from the word table.
            ctx->SetU64(5, unchecked((ctx->GetU64(0) + ctx->GetU64(0))));
            ctx->SetU64(31, 0x00125054u);
            // Reread at the start of every round rather than kept in a register, so each round
            // sees the current word at 0x004A0680.
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(19) + 0x00000680u)))));
            sub_00411190(ctx,ram);
            // 0x004B0000 plus -28184 gives 0x004A91E8, the table base held in register 18. Its
            // entries at +4, +0x14, +0x1C, +0x24, +0x2C and +0x34 feed the six rounds in that
            // order.
            ctx->SetS32(18, 0x004B0000);
            ctx->SetU64(17, unchecked((ctx->GetU64(2) + ctx->GetU64(0))));
            ctx->SetS32(18, unchecked((ctx->GetS32(18) + -28184)));
            ctx->SetU64(4, unchecked((ctx->GetU64(17) + ctx->GetU64(0))));
            ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(18) + 0x00000004u)))));
            ctx->SetU64(31, 0x00125070u);
            ctx->SetU64(5, unchecked((ctx->GetU64(0) + ctx->GetU64(0))));
            sub_00463330(ctx,ram);
            ctx->SetU64(7, unchecked((ctx->GetU64(16) + ctx->GetU64(0))));
            ctx->SetU64(6, unchecked((ctx->GetU64(0) + ctx->GetU64(0))));
            ctx->SetU64(4, unchecked((ctx->GetU64(17) + ctx->GetU64(0))));
            ctx->SetU64(31, 0x00125084u);
            ctx->SetU64(5, unchecked((ctx->GetU64(2) + ctx->GetU64(0))));
            sub_00462B08(ctx,ram);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(19) + 0x00000680u)))));
            ctx->SetU64(5, unchecked((ctx->GetU64(0) + ctx->GetU64(0))));
            ctx->SetU64(31, 0x00125094u);
            // The first round's result is parked in frame slot 0x10, because register 2 is
            // overwritten by the next call. It is read back for the branch tests.
            Ps2Memory.Write32(ctx, ram, unchecked((ctx->GetU32(29) + 0x00000010u)), ctx->GetU32(2));
            sub_00411190(ctx,ram);
            ctx->SetU64(16, unchecked((ctx->GetU64(2) + ctx->GetU64(0))));
            ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(18) + 0x00000014u)))));
            ctx->SetU64(4, unchecked((ctx->GetU64(16) + ctx->GetU64(0))));
            ctx->SetU64(31, 0x001250A8u);
            ctx->SetU64(5, unchecked((ctx->GetU64(0) + ctx->GetU64(0))));
            sub_00463330(ctx,ram);
            ctx->SetU64(7, unchecked((ctx->GetU64(17) + ctx->GetU64(0))));
            ctx->SetU64(6, unchecked((ctx->GetU64(0) + ctx->GetU64(0))));
            ctx->SetU64(4, unchecked((ctx->GetU64(16) + ctx->GetU64(0))));
            ctx->SetU64(31, 0x001250BCu);
            ctx->SetU64(5, unchecked((ctx->GetU64(2) + ctx->GetU64(0))));
            sub_00462B08(ctx,ram);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(19) + 0x00000680u)))));
            // The second result goes to register 21; the third, fourth, fifth and sixth go to
            // registers 30, 22, 23 and 16.
            ctx->SetU64(21, unchecked((ctx->GetU64(2) + ctx->GetU64(0))));
            ctx->SetU64(31, 0x001250CCu);
            ctx->SetU64(5, unchecked((ctx->GetU64(0) + ctx->GetU64(0))));
            sub_00411190(ctx,ram);
            ctx->SetU64(16, unchecked((ctx->GetU64(2) + ctx->GetU64(0))));
            ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(18) + 0x0000001Cu)))));
            ctx->SetU64(4, unchecked((ctx->GetU64(16) + ctx->GetU64(0))));
            ctx->SetU64(31, 0x001250E0u);
            ctx->SetU64(5, unchecked((ctx->GetU64(0) + ctx->GetU64(0))));
            sub_00463330(ctx,ram);
            ctx->SetU64(7, unchecked((ctx->GetU64(17) + ctx->GetU64(0))));
            ctx->SetU64(6, unchecked((ctx->GetU64(0) + ctx->GetU64(0))));
            ctx->SetU64(4, unchecked((ctx->GetU64(16) + ctx->GetU64(0))));
            ctx->SetU64(31, 0x001250F4u);
            ctx->SetU64(5, unchecked((ctx->GetU64(2) + ctx->GetU64(0))));
            sub_00462B08(ctx,ram);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(19) + 0x00000680u)))));
            ctx->SetU64(5, unchecked((ctx->GetU64(0) + ctx->GetU64(0))));
            ctx->SetU64(31, 0x00125104u);
            ctx->SetU64(30, unchecked((ctx->GetU64(2) + ctx->GetU64(0))));
            sub_00411190(ctx,ram);
            ctx->SetU64(16, unchecked((ctx->GetU64(2) + ctx->GetU64(0))));
            ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(18) + 0x00000024u)))));
            ctx->SetU64(4, unchecked((ctx->GetU64(16) + ctx->GetU64(0))));
            ctx->SetU64(31, 0x00125118u);
            ctx->SetU64(5, unchecked((ctx->GetU64(0) + ctx->GetU64(0))));
            // The fourth round calls sub_004631D0 where the other five use sub_00463330.
            sub_004631D0(ctx,ram);
            ctx->SetU64(7, unchecked((ctx->GetU64(17) + ctx->GetU64(0))));
            ctx->SetU64(6, unchecked((ctx->GetU64(0) + ctx->GetU64(0))));
            ctx->SetU64(4, unchecked((ctx->GetU64(16) + ctx->GetU64(0))));
            ctx->SetU64(31, 0x0012512Cu);
            ctx->SetU64(5, unchecked((ctx->GetU64(2) + ctx->GetU64(0))));
            sub_00462B08(ctx,ram);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(19) + 0x00000680u)))));
            ctx->SetU64(5, unchecked((ctx->GetU64(0) + ctx->GetU64(0))));
            ctx->SetU64(31, 0x0012513Cu);
            ctx->SetU64(22, unchecked((ctx->GetU64(2) + ctx->GetU64(0))));
            sub_00411190(ctx,ram);
            ctx->SetU64(16, unchecked((ctx->GetU64(2) + ctx->GetU64(0))));
            ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(18) + 0x0000002Cu)))));
            ctx->SetU64(4, unchecked((ctx->GetU64(16) + ctx->GetU64(0))));
            ctx->SetU64(31, 0x00125150u);
            ctx->SetU64(5, unchecked((ctx->GetU64(0) + ctx->GetU64(0))));
            sub_00463330(ctx,ram);
            ctx->SetU64(7, unchecked((ctx->GetU64(17) + ctx->GetU64(0))));
            ctx->SetU64(6, unchecked((ctx->GetU64(0) + ctx->GetU64(0))));
            ctx->SetU64(4, unchecked((ctx->GetU64(16) + ctx->GetU64(0))));
            ctx->SetU64(31, 0x00125164u);
            ctx->SetU64(5, unchecked((ctx->GetU64(2) + ctx->GetU64(0))));
            sub_00462B08(ctx,ram);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(19) + 0x00000680u)))));
            ctx->SetU64(5, unchecked((ctx->GetU64(0) + ctx->GetU64(0))));
            ctx->SetU64(31, 0x00125174u);
            ctx->SetU64(23, unchecked((ctx->GetU64(2) + ctx->GetU64(0))));
            sub_00411190(ctx,ram);
            ctx->SetU64(16, unchecked((ctx->GetU64(2) + ctx->GetU64(0))));
            ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(18) + 0x00000034u)))));
            ctx->SetU64(4, unchecked((ctx->GetU64(16) + ctx->GetU64(0))));
            ctx->SetU64(31, 0x00125188u);
            ctx->SetU64(5, unchecked((ctx->GetU64(0) + ctx->GetU64(0))));
            sub_00463330(ctx,ram);
            ctx->SetU64(4, unchecked((ctx->GetU64(16) + ctx->GetU64(0))));
            ctx->SetU64(7, unchecked((ctx->GetU64(17) + ctx->GetU64(0))));
            ctx->SetU64(5, unchecked((ctx->GetU64(2) + ctx->GetU64(0))));
            ctx->SetU64(31, 0x0012519Cu);
            ctx->SetU64(6, unchecked((ctx->GetU64(0) + ctx->GetU64(0))));
            sub_00462B08(ctx,ram);
            // Register 17 now holds the state word at +8, read again after the queries. When the
            // state is 1, the XOR gives 0 and the second result in register 21 is dropped; state 2
            // gives 2 ^ 1 = 3, so register 21 is kept.
            ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(20) + 0x00000008u)))));
            ctx->SetU64(16, unchecked((ctx->GetU64(2) + ctx->GetU64(0))));
            ctx->SetU64(2, unchecked((ctx->GetU64(17) ^ 1)));
            if (ctx->GetU64(2) == 0) {
                ctx->SetU64(21, ctx->GetU64(0));
            }
            // The first branch needs the first or second result to be nonzero, and the third and
            // fourth both zero. Otherwise control falls through to the later checks, which start
            // with another sub_00143650 call.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(29) + 0x00000010u)))));
            bool cond2 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(3, 1);
            if (cond2 || !(ctx->GetU64(21) == ctx->GetU64(0))) {
                if (ctx->GetU64(30) == ctx->GetU64(0) && ctx->GetU64(22) == ctx->GetU64(0)) {
                    // State 1 runs the long path below. Otherwise state 2 is required, and any
                    // other state exits without further calls.
                    bool cond3 = !(ctx->GetU64(17) == ctx->GetU64(3));
                    ctx->SetS32(2, 2);
                    if (!cond3) {
                        ctx->SetS32(2, 0x00490000);
                        ctx->SetS32(5, 1433600000);
                        // Indirect call through a table. The word at 0x004924B8 gives an object,
                        // and that object's word at +0xC gives a table. The table's signed
                        // halfword at +0x78 is added to the object pointer to form register 4, and
                        // its word at +0x7C is the target. Register 5 carries the value built from
                        // 1433600000 and 25970.
                        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(2) + 0x000024B8u)))));
                        ctx->SetU64(5, unchecked((ctx->GetU64(5) | 25970)));
                        ctx->SetS32(16, 0x004B0000);
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(6) + 0x0000000Cu)))));
                        ctx->SetU64(18, unchecked((ctx->GetU64(16) + ctx->GetU64(0))));
                        ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked((ctx->GetU32(3) + 0x00000078u)))));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(3) + 0x0000007Cu)))));
                        {
                            uint target1 = ctx->GetU32(2);
                            ctx->SetU64(31, 0x00125204u);
                            ctx->SetS32(4, unchecked((ctx->GetS32(6) + ctx->GetS32(4))));
                            RuntimeDispatcher.CallIndirect(target1, ctx, ram);
                        }
                        // Counter step: the next index is the word at +0x10 plus 1. When the
                        // indirect call's return is unsigned-less than that index, it wraps to
                        // register 17, which is 1 on this path. For example, a stored 4 with a
                        // return of 3 gives 1, while a return of 10 gives 5.
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(20) + 0x00000010u)))));
                        ctx->SetS32(16, ((ctx->GetS32(16) + -14072)));
                        // Slot 0x08 gets 0x004B0000 minus 14072, and slot 0x00 is cleared. The
                        // frame address is later passed to sub_00143580 and sub_00143578, and slot
                        // 0x00 is copied into the object at +0xC on success.
                        Ps2Memory.Write32(ctx, ram, unchecked((ctx->GetU32(29) + 0x00000008u)), ctx->GetU32(16));
                        ctx->SetS32(4, 820);
                        ctx->SetS32(16, ((ctx->GetS32(3) + 1)));
                        Ps2Memory.Write32(ctx, ram, unchecked((ctx->GetU32(29) + 0x00000000u)), ctx->GetU32(0));
                        ctx->SetU64(2, unchecked((ctx->GetU64(2) < ctx->GetU64(16)) ? 1UL : 0UL));
                        ctx->SetU64(31, 0x00125228u);
                        if (ctx->GetU64(2) != 0) {
                            ctx->SetU64(16, ctx->GetU64(17));
                        }
                        // sub_003C03B0 is called with 820, and its result goes with 0 to
                        // sub_0012A6B8. That call's return is kept in slot 0x04 across the
                        // following calls.
                        sub_003C03B0(ctx,ram);
                        ctx->SetU64(4, unchecked((ctx->GetU64(2) + ctx->GetU64(0))));
                        ctx->SetU64(31, 0x00125234u);
                        ctx->SetU64(5, unchecked((ctx->GetU64(0) + ctx->GetU64(0))));
                        sub_0012A6B8(ctx,ram);
                        ctx->SetU64(4, unchecked((ctx->GetU64(20) + ctx->GetU64(0))));
                        Ps2Memory.Write32(ctx, ram, unchecked((ctx->GetU32(29) + 0x00000004u)), ctx->GetU32(2));
                        ctx->SetU64(5, unchecked((ctx->GetU64(16) + ctx->GetU64(0))));
                        ctx->SetU64(31, 0x00125248u);
                        ctx->SetU64(6, unchecked((ctx->GetU64(29) + ctx->GetU64(0))));
                        // sub_00143580 receives the object, the new index and the frame address. A
                        // nonzero return stores the index into the object.
                        sub_00143580(ctx,ram);
                        bool cond18 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(29) + 0x00000004u)))));
                        if (!cond18) {
                            // On a nonzero return, the index is stored at +0x10 and the bit
                            // pattern 0x40400000 at +0x14. sub_003DFFA0 then runs twice with 32 in
                            // register 6: first with register 4 set to the slot-0x04 value and
                            // register 5 to object +24, then with that value plus 64 and object
                            // +56.
                            ctx->SetS32(5, unchecked((ctx->GetS32(20) + 24)));
                            ctx->SetS32(1, 0x40400000);
                            ctx->SetFpuBits(0, ctx->GetU32(1));
                            ctx->SetS32(6, 32);
                            Ps2Memory.Write32(ctx, ram, unchecked((ctx->GetU32(20) + 0x00000010u)), ctx->GetU32(16));
                            ctx->SetU64(31, 0x0012526Cu);
                            Ps2Memory.Write32(ctx, ram, unchecked((ctx->GetU32(20) + 0x00000014u)), ctx->GetFpuBits(0));
                            sub_003DFFA0(ctx,ram);
                            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(29) + 0x00000004u)))));
                            ctx->SetS32(5, unchecked((ctx->GetS32(20) + 56)));
                            ctx->SetS32(6, 32);
                            ctx->SetU64(31, 0x00125280u);
                            ctx->SetS32(4, unchecked((ctx->GetS32(4) + 64)));
                            sub_003DFFA0(ctx,ram);
                            // Slot 0x00 is copied into +0xC, and sub_00143578 then receives the
                            // object in register 4 and the frame address in register 5.
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(29) + 0x00000000u)))));
                            ctx->SetU64(4, unchecked((ctx->GetU64(20) + ctx->GetU64(0))));
                            ctx->SetU64(5, unchecked((ctx->GetU64(29) + ctx->GetU64(0))));
                            ctx->SetU64(31, 0x00125294u);
                            Ps2Memory.Write32(ctx, ram, unchecked((ctx->GetU32(20) + 0x0000000Cu)), ctx->GetU32(3));
                            sub_00143578(ctx,ram);
                            // Register 18 still holds 0x004B0000, so register 2 gets the same
                            // value slot 0x08 held before, and label1 writes it back there.
                            ctx->SetS32(2, ((ctx->GetS32(18) + -14072)));
                            goto label1;
                        }
                        // When sub_00143580 returns zero, the second constant is sent instead and
                        // the fields at +0x10 and +0x14 keep their old values.
                        ctx->SetS32(16, 0x00490000);
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(16) + 0x0000292Cu)))));
                        if (ctx->GetU64(2) == ctx->GetU64(0)) {
                            ctx->SetU64(31, 0x001252B4u);
                            ctx->SetS32(4, 140);
                            sub_003C03B0(ctx,ram);
                            ctx->SetU64(31, 0x001252BCu);
                            ctx->SetU64(4, unchecked((ctx->GetU64(2) + ctx->GetU64(0))));
                            sub_00273678(ctx,ram);
                            Ps2Memory.Write32(ctx, ram, unchecked((ctx->GetU32(16) + 0x0000292Cu)), ctx->GetU32(2));
                        }
                        ctx->SetS32(5, -926023680);
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(16) + 0x0000292Cu)))));
                        ctx->SetU64(31, 0x001252D0u);
                        ctx->SetU64(5, unchecked((ctx->GetU64(5) | 55855)));
                        sub_002737C8(ctx,ram);
                        ctx->SetS32(2, ((ctx->GetS32(18) + -14072)));
                        label1:;
                        // When slot 0x04 is nonzero, its object is passed to an indirect call
                        // found through the table at its +0x330. The halfword at +8 adjusts the
                        // pointer, the word at +0xC is the target, and register 5 carries 3. The
                        // slot is cleared afterwards on both routes.
                        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(29) + 0x00000004u)))));
                        bool cond19 = ctx->GetU64(6) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, unchecked((ctx->GetU32(29) + 0x00000008u)), ctx->GetU32(2));
                        if (!cond19) {
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(6) + 0x00000330u)))));
                            ctx->SetS32(5, 3);
                            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked((ctx->GetU32(2) + 0x00000008u)))));
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(2) + 0x0000000Cu)))));
                            {
                                uint target2 = ctx->GetU32(3);
                                ctx->SetU64(31, 0x001252F8u);
                                ctx->SetS32(4, unchecked((ctx->GetS32(6) + ctx->GetS32(4))));
                                RuntimeDispatcher.CallIndirect(target2, ctx, ram);
                            }
                        }
                        Ps2Memory.Write32(ctx, ram, unchecked((ctx->GetU32(29) + 0x00000004u)), ctx->GetU32(0));
                        goto label8;
                    }
                    // Reached for states other than 1. Register 16 is reloaded before any jump to
                    // label9, because label9 skips its restore; any new jump to label9 needs the
                    // same reload.
                    bool cond4 = !(ctx->GetU64(17) == ctx->GetU64(2));
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((ctx->GetU32(29) + 0x000000B0u))));
                    if (cond4) {
                        goto label9;
                    }
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(29) + 0x00000010u)))));
                    bool cond5 = ctx->GetU64(2) == ctx->GetU64(0);
                    // Register 16 starts at 1. It drops to 0 when the chosen check returns zero:
                    // sub_00128340 when the first result is set, otherwise sub_00128718 when the
                    // second is set. A 0 then sends the second constant.
                    ctx->SetS32(16, 1);
                    if (!cond5) {
                        ctx->SetU64(31, 0x0012531Cu);
                        ctx->SetU64(4, unchecked((ctx->GetU64(20) + ctx->GetU64(0))));
                        sub_00128340(ctx,ram);
                        if (ctx->GetU64(2) == 0) {
                            ctx->SetU64(16, ctx->GetU64(0));
                        }
                        goto label2;
                    }
                    if (!(ctx->GetU64(21) == ctx->GetU64(0))) {
                        ctx->SetU64(31, 0x00125334u);
                        ctx->SetU64(4, unchecked((ctx->GetU64(20) + ctx->GetU64(0))));
                        sub_00128718(ctx,ram);
                        if (ctx->GetU64(2) == 0) {
                            ctx->SetU64(16, ctx->GetU64(0));
                        }
                    }
                    label2:;
                    bool cond6 = !(ctx->GetU64(16) == ctx->GetU64(0));
                    ctx->SetS32(16, 0x00490000);
                    if (!cond6) {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(16) + 0x0000292Cu)))));
                        if (ctx->GetU64(2) == ctx->GetU64(0)) {
                            ctx->SetU64(31, 0x00125354u);
                            ctx->SetS32(4, 140);
                            sub_003C03B0(ctx,ram);
                            ctx->SetU64(31, 0x0012535Cu);
                            ctx->SetU64(4, unchecked((ctx->GetU64(2) + ctx->GetU64(0))));
                            sub_00273678(ctx,ram);
                            Ps2Memory.Write32(ctx, ram, unchecked((ctx->GetU32(16) + 0x0000292Cu)), ctx->GetU32(2));
                        }
                        ctx->SetS32(5, -926023680);
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(16) + 0x0000292Cu)))));
                        ctx->SetU64(31, 0x00125370u);
                        ctx->SetU64(5, unchecked((ctx->GetU64(5) | 55855)));
                        sub_002737C8(ctx,ram);
                    }
                    // Every state-2 outcome of this branch ends by writing 0x40400000 into the
                    // float at +0x14, the field the countdown decrements.
                    ctx->SetS32(1, 0x40400000);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    Ps2Memory.Write32(ctx, ram, unchecked((ctx->GetU32(20) + 0x00000014u)), ctx->GetFpuBits(0));
                    goto label8;
                }
            }
            // Second branch: sub_00143650 must return zero and the third result must be nonzero.
            // With the fourth result set, state 1 uses sub_00126AA8, state 2 uses sub_001272D0,
            // and other states exit. Without the fourth result, sub_00143528 is used for any
            // state. A nonzero return goes to label4 with the first constant; a zero return goes
            // to label6 with the second.
            ctx->SetU64(31, 0x00125388u);
            ctx->SetU64(4, unchecked((ctx->GetU64(20) + ctx->GetU64(0))));
            sub_00143650(ctx,ram);
            if (ctx->GetU64(2) == ctx->GetU64(0) && !(ctx->GetU64(30) == ctx->GetU64(0))) {
                bool cond7 = ctx->GetU64(22) == ctx->GetU64(0);
                ctx->SetS32(2, 1);
                if (!cond7) {
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(20) + 0x00000008u)))));
                    bool cond8 = !(ctx->GetU64(3) == ctx->GetU64(2));
                    ctx->SetS32(2, 2);
                    if (!cond8) {
                        ctx->SetU64(31, 0x001253B4u);
                        ctx->SetU64(4, unchecked((ctx->GetU64(20) + ctx->GetU64(0))));
                        sub_00126AA8(ctx,ram);
                        bool cond9 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(16, 0x00490000);
                        if (cond9) {
                            goto label4;
                        }
                        // label6 expects register 2 already loaded from 0x0049292C and register 16
                        // holding 0x00490000, which these lines arrange.
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(16) + 0x0000292Cu)))));
                        goto label6;
                    }
                    bool cond10 = !(ctx->GetU64(3) == ctx->GetU64(2));
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((ctx->GetU32(29) + 0x000000B0u))));
                    if (cond10) {
                        goto label9;
                    }
                    ctx->SetU64(31, 0x001253D4u);
                    ctx->SetU64(4, unchecked((ctx->GetU64(20) + ctx->GetU64(0))));
                    sub_001272D0(ctx,ram);
                    bool cond11 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(16, 0x00490000);
                    if (cond11) {
                        goto label4;
                    }
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(16) + 0x0000292Cu)))));
                    goto label6;
                }
                ctx->SetU64(31, 0x001253ECu);
                ctx->SetU64(4, unchecked((ctx->GetU64(20) + ctx->GetU64(0))));
                sub_00143528(ctx,ram);
                bool cond12 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(16, 0x00490000);
                if (cond12) {
                    goto label4;
                }
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(16) + 0x0000292Cu)))));
                goto label6;
            }
            // Third branch: sub_00143650 must again return zero and the fifth result must be
            // nonzero. Any state other than 2 sends the second constant through label5.
            ctx->SetU64(31, 0x00125404u);
            ctx->SetU64(4, unchecked((ctx->GetU64(20) + ctx->GetU64(0))));
            sub_00143650(ctx,ram);
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                bool cond13 = ctx->GetU64(23) == ctx->GetU64(0);
                ctx->SetS32(2, 2);
                if (!cond13) {
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(20) + 0x00000008u)))));
                    if (!(ctx->GetU64(3) == ctx->GetU64(2))) {
                        ctx->SetS32(16, 0x00490000);
                        goto label5;
                    }
                    // A nonzero flag at +0x2B0 is consumed here: it is cleared and the first
                    // constant is sent without touching the value at +0x2A8.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(20) + 0x000002B0u)))));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                        Ps2Memory.Write32(ctx, ram, unchecked((ctx->GetU32(20) + 0x000002B0u)), ctx->GetU32(0));
                        goto label3;
                    }
                    // The byte at +0x2A8 is stepped and kept within 26 to 38. If x+1 is below 26
                    // it becomes 38, values from 26 to 38 are kept, and anything above 38 wraps to
                    // 26. For example, 25 gives 26, 30 gives 31, 38 gives 26 and 0 gives 38.
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, unchecked((ctx->GetU32(20) + 0x000002A8u))));
                    ctx->SetS32(4, unchecked((ctx->GetS32(2) + 1)));
                    ctx->SetU64(3, (ctx->GetS64(4) < 26L) ? 1UL : 0UL);
                    if (!(ctx->GetU64(3) == ctx->GetU64(0))) {
                        ctx->SetS32(3, 38);
                    } else {
                        ctx->SetS32(2, 38);
                        ctx->SetS32(3, 26);
                        ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(4)) ? 1UL : 0UL);
                        if (ctx->GetU64(2) == 0) {
                            ctx->SetU64(3, ctx->GetU64(4));
                        }
                    }
                    ctx->SetU64(4, unchecked((ctx->GetU64(3) + ctx->GetU64(0))));
                    ctx->SetU64(31, 0x0012545Cu);
                    // The new value is written as a full word although it was read as a byte, then
                    // passed to sub_00143BD8. The low byte of that call's result goes to +0x2AC.
                    Ps2Memory.Write32(ctx, ram, unchecked((ctx->GetU32(20) + 0x000002A8u)), ctx->GetU32(3));
                    sub_00143BD8(ctx,ram);
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(20) + 0x000002A8u)))));
                    ctx->SetS32(3, 26);
                    bool cond14 = !(ctx->GetU64(4) == ctx->GetU64(3));
                    Ps2Memory.Write8(ctx, ram, unchecked((ctx->GetU32(20) + 0x000002ACu)), unchecked((byte)ctx->GetU32(2)));
                    // Landing exactly on 26 raises the +0x2B0 flag, so the next pass through this
                    // branch only clears it.
                    if (!cond14) {
                        ctx->SetS32(2, 1);
                        Ps2Memory.Write32(ctx, ram, unchecked((ctx->GetU32(20) + 0x000002B0u)), ctx->GetU32(2));
                    }
                    ctx->SetU64(31, 0x0012547Cu);
                    ctx->SetU64(4, unchecked((ctx->GetU64(20) + ctx->GetU64(0))));
                    // sub_00143678 runs on the object after each step, and this path always ends
                    // with the first constant.
                    sub_00143678(ctx,ram);
                    ctx->SetS32(16, 0x00490000);
                    goto label4;
                }
            }
            // Last branch: a nonzero sub_00143650 return exits at once. With a zero return, a zero
            // sixth result exits, a state other than 2 sends the second constant, and otherwise
            // sub_00127C08 decides: nonzero sends the first constant, zero the second.
            ctx->SetU64(31, 0x0012548Cu);
            ctx->SetU64(4, unchecked((ctx->GetU64(20) + ctx->GetU64(0))));
            sub_00143650(ctx,ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((ctx->GetU32(29) + 0x000000B0u))));
                goto label9;
            }
            // Register 16 here still holds the sixth query result.
            bool cond15 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(2, 2);
            if (cond15) {
                goto label8;
            }
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(20) + 0x00000008u)))));
            bool cond16 = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetS32(16, 0x00490000);
            if (cond16) {
                goto label7;
            }
            ctx->SetU64(31, 0x001254B0u);
            ctx->SetU64(4, unchecked((ctx->GetU64(20) + ctx->GetU64(0))));
            sub_00127C08(ctx,ram);
            bool cond17 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(16, 0x00490000);
            if (cond17) {
                goto label5;
            }
            // Shared tails: label3 and label4 send the first constant, while label5, label6 and
            // label7 send the second. label5 loads the cached pointer itself, whereas label6
            // expects it already in register 2.
            label3:;
            ctx->SetS32(16, 0x00490000);
            label4:;
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(16) + 0x0000292Cu)))));
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                ctx->SetU64(31, 0x001254D0u);
                ctx->SetS32(4, 140);
                sub_003C03B0(ctx,ram);
                ctx->SetU64(31, 0x001254D8u);
                ctx->SetU64(4, unchecked((ctx->GetU64(2) + ctx->GetU64(0))));
                sub_00273678(ctx,ram);
                Ps2Memory.Write32(ctx, ram, unchecked((ctx->GetU32(16) + 0x0000292Cu)), ctx->GetU32(2));
            }
            ctx->SetS32(5, -1297285120);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(16) + 0x0000292Cu)))));
            ctx->SetU64(31, 0x001254ECu);
            ctx->SetU64(5, unchecked((ctx->GetU64(5) | 16077)));
            sub_002737C8(ctx,ram);
            // Register 16 was reused as the 0x00490000 base, so it is reloaded from slot 0xB0
            // before jumping past the label8 restore.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((ctx->GetU32(29) + 0x000000B0u))));
            goto label9;
            label5:;
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(16) + 0x0000292Cu)))));
            label6:;
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                ctx->SetU64(31, 0x00125508u);
                ctx->SetS32(4, 140);
                sub_003C03B0(ctx,ram);
                ctx->SetU64(31, 0x00125510u);
                ctx->SetU64(4, unchecked((ctx->GetU64(2) + ctx->GetU64(0))));
                sub_00273678(ctx,ram);
                Ps2Memory.Write32(ctx, ram, unchecked((ctx->GetU32(16) + 0x0000292Cu)), ctx->GetU32(2));
            }
            ctx->SetS32(5, -926023680);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(16) + 0x0000292Cu)))));
            ctx->SetU64(31, 0x00125524u);
            ctx->SetU64(5, unchecked((ctx->GetU64(5) | 55855)));
            sub_002737C8(ctx,ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((ctx->GetU32(29) + 0x000000B0u))));
            goto label9;
            label7:;
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(16) + 0x0000292Cu)))));
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                ctx->SetU64(31, 0x00125540u);
                ctx->SetS32(4, 140);
                sub_003C03B0(ctx,ram);
                ctx->SetU64(31, 0x00125548u);
                ctx->SetU64(4, unchecked((ctx->GetU64(2) + ctx->GetU64(0))));
                sub_00273678(ctx,ram);
                Ps2Memory.Write32(ctx, ram, unchecked((ctx->GetU32(16) + 0x0000292Cu)), ctx->GetU32(2));
            }
            ctx->SetS32(5, -926023680);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(16) + 0x0000292Cu)))));
            ctx->SetU64(31, 0x0012555Cu);
            ctx->SetU64(5, unchecked((ctx->GetU64(5) | 55855)));
            sub_002737C8(ctx,ram);
        }
        // label8 restores register 16, and label9 serves paths that already did. The remaining
        // lines reload the saved registers from the offsets used at entry, then release the frame.
        label8:;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((ctx->GetU32(29) + 0x000000B0u))));
        label9:;
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((ctx->GetU32(29) + 0x000000A0u))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((ctx->GetU32(29) + 0x00000090u))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked((ctx->GetU32(29) + 0x00000080u))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked((ctx->GetU32(29) + 0x00000070u))));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked((ctx->GetU32(29) + 0x00000060u))));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked((ctx->GetU32(29) + 0x00000050u))));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, unchecked((ctx->GetU32(29) + 0x00000040u))));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, unchecked((ctx->GetU32(29) + 0x00000030u))));
        ctx->SetU64(31, unchecked(Ps2Memory.Read64(ctx, ram, unchecked((ctx->GetU32(29) + 0x00000020u)))));
        // FPU register 20 is restored as well, so the float-argument copy made at entry does not
        // leak to the caller.
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(29) + 0x000000C0u))));
        ctx->SetS32(29, ((ctx->GetS32(29) + 208)));
        // Control returns through the dispatcher, using the restored register 31 as the return
        // address.
        RuntimeDispatcher.OnReturn(ctx, unchecked((uint)ctx->GetU32(31)));
        return;
    }

}

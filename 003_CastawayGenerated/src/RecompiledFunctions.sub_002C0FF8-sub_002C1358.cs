/*
 * Implements routines that act on a shared CPU context and a flat byte RAM, using MIPS register
 * roles: arguments arrive in registers 4 and 5, results leave in register 2, register 29 is the
 * stack pointer, and register 31 holds the return address that each routine passes to
 * RuntimeDispatcher.OnReturn. Several routines share an object whose word at +140 is a stage
 * counter. sub_002C1078 moves it from 0 to 1, and sub_002C1148 moves it from 2 to 3. While the
 * stage is 2, sub_002C0FF8 counts down a float at +168 and calls sub_002C1148 once it runs out.
 * The rest clear, copy, replace or compare words at +0, +4 and +8, or walk linked nodes that hold
 * a nested link at +0 and a next link at +4.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{

    /// <summary>
    /// Does work only when the word at +136 is nonzero, the stage word at +140 is 2, the flag at
    /// +172 is zero and the float at +168 is above 0.0. It then subtracts a float read from a fixed
    /// address from +168 and stores the result. If the result is at or below 0.0, it sets +172 to 1
    /// and calls sub_002C1148, so expiry fires once. For example, a value of 1.0 with a step of 0.5
    /// becomes 0.5, then 0.0, and the second call triggers sub_002C1148.
    /// </summary>
    public static unsafe void sub_002C0FF8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports this entry address as handled, the whole body is skipped,
        // including the return through OnReturn.
        if (RuntimeDispatcher.CheckEntry(0x002C0FF8u, ctx, ram)) return;
        // 16-byte frame holding only the saved return address at offset 0.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // Register 5 carries the object for field access, while register 4 is left as is so
        // sub_002C1148 later receives the same object.
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 0u) + 136u)));
        bool isZero = ctx->GetU64(2) == ctx->GetU64(0);
        // The 2 loaded here is the stage value that +140 is compared against in the else branch.
        ctx->SetS32(2, 2);
        if (isZero)
        {
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0u)));
        }
        else
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 0u) + 140u)));
            bool differs = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0u)));
            if (!differs)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 0u) + 172u)));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 0u) + 168u));
                    // Register 0 reads as zero, so F[2] is 0.0 and the test asks whether the
                    // countdown is still above zero; at or below zero nothing changes.
                    ctx->SetFpuBits(2, ctx->GetU32(0));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[1]);
                    bool notLess = !ctx->Cop1Condition;
                    // Base for the step load below; adding 0xFFFFFDC4 wraps in 32-bit arithmetic
                    // and so reads 572 bytes below this base.
                    ctx->SetS32(2, 4849664);
                    if (!notLess)
                    {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0u) + 0xFFFFFDC4u));
                        ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[2]);
                        bool notLessOrEqual = !ctx->Cop1Condition;
                        // The reduced value is stored whether or not it has reached zero, so it
                        // keeps falling across calls.
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 0u) + 168u, ctx->GetFpuBits(0));
                        if (!notLessOrEqual)
                        {
                            ctx->SetS32(2, 1);
                            // Each value put in register 31 before a call is the return address
                            // the callee hands to OnReturn; the caller's own is reloaded from the
                            // stack afterwards.
                            ctx->SetU64(31, 0x002C1068u);
                            // Writing 1 to +172 before the call keeps this branch from running
                            // again on later calls.
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 0u) + 172u, ctx->GetU32(2));
                            sub_002C1148(ctx, ram);
                            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0u)));
                        }
                    }
                }
            }
        }

        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Acts only when the stage word at +140 is 0, storing 1 first so a repeat call returns early.
    /// It then runs a fixed series of calls, each given register 4 = the stack pointer, a scratch
    /// area in the 32 bytes below the saved return address. Register 4 is set again before every
    /// call because a callee may change it.
    /// </summary>
    public static unsafe void sub_002C1078(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002C1078u, ctx, ram)) return;
        // 64-byte frame: scratch area at 0–31, return address at 32, register 16's full 128 bits
        // at 48.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0u) + 48u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u) + 32u, ctx->GetU64(31));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0u) + 140u)));
        bool isSet = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0u) + 48u));
        if (!isSet)
        {
            ctx->SetS32(2, 1);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002C10A4u);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 0u) + 140u, ctx->GetU32(2));
            sub_0027CA40(ctx, ram);
            ctx->SetU64(31, 0x002C10ACu);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_0027D850(ctx, ram);
            // Register 16 holds base − 7984 because its value must outlive the calls in between.
            // It is passed again as register 5 to sub_00275C98, which is why register 16 is saved
            // on entry and restored at the end.
            ctx->SetS32(16, 5046272);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(16, (int)(ctx->GetS32(16) + -7984));
            ctx->SetU64(31, 0x002C10C0u);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0027DA00(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002C10CCu);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0027E2A0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002C10D8u);
            ctx->SetS32(5, 1);
            sub_00276758(ctx, ram);
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002C10E8u);
            ctx->SetS32(5, (int)(ctx->GetS32(5) + -8048));
            sub_0027DA00(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002C10F4u);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00276758(ctx, ram);
            ctx->SetU64(31, 0x002C10FCu);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_0027D910(ctx, ram);
            ctx->SetS32(8, 5046272);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // sub_00275C98 gets register 5 = the value kept in register 16, register 6 = 250,
            // register 7 = 0 and register 8 = base − 8200.
            ctx->SetS32(6, 250);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(8, (int)(ctx->GetS32(8) + -8200));
            ctx->SetU64(31, 0x002C1118u);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00275C98(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002C1124u);
            // sub_00276218 gets 255 here; sub_002C1148 passes 0 in the same position.
            ctx->SetS32(5, 255);
            sub_00276218(ctx, ram);
            ctx->SetU64(31, 0x002C112Cu);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_0027D190(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002C1138u);
            ctx->SetS32(5, 2);
            sub_0027CA60(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0u) + 48u));
        }

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0u) + 32u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Runs the same kind of call series as sub_002C1078, but only when +140 equals 2, writing 3
    /// first; any other stage leaves the object untouched. Compared with sub_002C1078, it omits the
    /// first sub_0027DA00, the sub_0027E2A0 and the sub_00276758(1) calls. It also passes base −
    /// 8216 instead of base − 8200 to sub_00275C98, and 0 instead of 255 to sub_00276218.
    /// </summary>
    public static unsafe void sub_002C1148(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002C1148u, ctx, ram)) return;
        // 48-byte frame: scratch at 0–31 is passed as register 4 to every call, and the return
        // address sits at 32. No register needs saving because the object is written before the
        // calls and not used after them.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u) + 32u, ctx->GetU64(31));
        ctx->SetS32(3, 2);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 0u) + 140u)));
        bool differs = ctx->GetU64(2) != ctx->GetU64(3);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0u) + 32u));
        if (!differs)
        {
            ctx->SetS32(2, 3);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002C1174u);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 0u) + 140u, ctx->GetU32(2));
            sub_0027CA40(ctx, ram);
            ctx->SetU64(31, 0x002C117Cu);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_0027D850(ctx, ram);
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002C118Cu);
            ctx->SetS32(5, (int)(ctx->GetS32(5) + -8048));
            sub_0027DA00(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002C1198u);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00276758(ctx, ram);
            ctx->SetU64(31, 0x002C11A0u);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_0027D910(ctx, ram);
            ctx->SetS32(5, 5046272);
            ctx->SetS32(8, 5046272);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(6, 250);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(8, (int)(ctx->GetS32(8) + -8216));
            ctx->SetU64(31, 0x002C11C0u);
            ctx->SetS32(5, (int)(ctx->GetS32(5) + -7984));
            sub_00275C98(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002C11CCu);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00276218(ctx, ram);
            ctx->SetU64(31, 0x002C11D4u);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_0027D190(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002C11E0u);
            ctx->SetS32(5, 2);
            sub_0027CA60(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0u) + 32u));
        }

        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Zeroes the words at +0, +8 and +4 of the object in register 4 and returns that same pointer
    /// in register 2.
    /// </summary>
    public static unsafe void sub_002C11F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002C11F8u, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 0u) + 0u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 0u) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 0u) + 4u, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// First calls sub_003BD250 with registers 4 and 5 as received. It then passes that result and
    /// the old +0 word to sub_003BFF60, and zeroes +0, +8 and +4 as sub_002C11F8 does. Finally, if
    /// bit 0 of the second argument is set, it calls sub_003C0480 on the object.
    /// </summary>
    public static unsafe void sub_002C1210(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002C1210u, ctx, ram)) return;
        // Frame: return address at 0, registers 18, 17 and 16 at 16, 32 and 48; these keep the
        // second argument, the object and the old +0 word across calls.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, -1);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0u) + 32u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0u) + 16u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0u) + 48u, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u) + 0u, ctx->GetU64(31));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0u) + 4u)));
        // Only register 3 changes in this loop. With +4 = 3, register 3 starts at 2, the test
        // passes at 2, 1 and 0, fails at −1, and leaves −2. With +4 = 0 it exits after one pass,
        // also at −2.
        ctx->SetS32(3, (int)(ctx->GetS32(3) + -1));
        bool pending;
        do
        {
            pending = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetS32(3, (int)(ctx->GetS32(3) + -1));
        } while (pending);
        ctx->SetU64(31, 0x002C1258u);
        // The +0 word is read before the fields are cleared so it can still be handed to
        // sub_003BFF60.
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0u) + 0u)));
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002C1264u);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(18) & 1u);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 0u) + 0u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 0u) + 8u, ctx->GetU32(0));
        bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 0u) + 4u, ctx->GetU32(0));
        if (!flagClear)
        {
            ctx->SetU64(31, 0x002C1280u);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0u) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0u) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0u) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0u) + 0u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Walks a chain starting at the node in register 5, passing register 4 unchanged to every
    /// recursion level. For each node it recurses on the +0 link, reads the +4 link, then calls
    /// sub_003C0540 with the node as register 4 and moves on. Nested nodes are therefore handled
    /// before their parent, and the +4 chain is followed by iteration, so stack use grows 64 bytes
    /// per level of +0 nesting only. For example, with A(+0 = B, +4 = C) and B, C holding zeros,
    /// sub_003C0540 sees B, then A, then C.
    /// </summary>
    public static unsafe void sub_002C1298(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002C1298u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0u) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0u) + 16u, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0u) + 32u, ctx->GetVec(17));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // A zero starting node skips the walk and returns at once.
        bool isEmpty = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u) + 0u, ctx->GetU64(31));
        if (!isEmpty)
        {
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0u) + 0u)));
            while (true)
            {
                ctx->SetU64(31, 0x002C12C8u);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_002C1298(ctx, ram);
                bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
                // The next link is read before sub_003C0540 runs, so the walk never reads the node
                // after that call.
                ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0u) + 4u)));
                if (!isNull)
                {
                    ctx->SetU64(31, 0x002C12D8u);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003C0540(ctx, ram);
                }
                ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
                if (ctx->GetU64(16) == ctx->GetU64(0)) break;
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0u) + 0u)));
            }
        }

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0u) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0u) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0u) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0u) + 0u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Copies the word at the address in register 5 into the word at register 4 and returns the
    /// destination pointer.
    /// </summary>
    public static unsafe void sub_002C1308(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002C1308u, ctx, ram)) return;
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u)));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 0u) + 0u, ctx->GetU32(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Replaces the +0 word of the object in register 4 with what sub_0046BDF8 returns for the old
    /// word. Register 16 keeps the object across the call, and the object is returned in register
    /// 2.
    /// </summary>
    public static unsafe void sub_002C1318(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002C1318u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0u) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u) + 0u, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002C1330u);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0u) + 0u)));
        sub_0046BDF8(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0u) + 0u, ctx->GetU32(2));
        // Register 2 is overwritten only after the store, because until then it carries the call's
        // result.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0u) + 0u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0u) + 16u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the word at the address in register 4 plus 16; a stored 4096 gives 4112.
    /// </summary>
    public static unsafe void sub_002C1348(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002C1348u, ctx, ram)) return;
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0u)));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 16u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1 in register 2 when the words at +0 and +4 are equal, and 0 otherwise.
    /// </summary>
    public static unsafe void sub_002C1358(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002C1358u, ctx, ram)) return;
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 0u) + 4u)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0u)));
        ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(3));
        // XOR is zero only for equal words, and the unsigned "< 1" test maps zero to 1. So 5 and 5
        // give 1, while 5 and 7 XOR to 2 and give 0.
        ctx->SetU64(2, (ctx->GetU64(2) < 1u) ? 1u : 0u);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

/*
 * Two routines work on a CpuContext of numbered registers and on a byte RAM image through
 * Ps2Memory, with register 29 as the stack pointer and register 31 as the return value handed to
 * RuntimeDispatcher.OnReturn. sub_00397BD8 walks a chain of nodes starting at the word pointed to
 * by its register 4 argument. Each node's first word points to an object whose word at +8 acts as
 * a state, and the routine dispatches on that state. sub_00397DA8 fills words +8 to +20 of the
 * object pointed to by its register 5 argument and sets its state to 3, which is the state
 * sub_00397BD8 acts on through sub_00397AA0 and sub_0037C488. Both routines end with the same
 * sub_00399D98 and sub_00399DA8 sequence on an object pointer.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Walks the node chain, repeating the whole walk while any pass promotes a state-3 object to
    /// state 4.
    /// </summary>
    public static unsafe void sub_00397BD8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the routine returns at once, with no frame pushed and no
        // registers changed.
        if (RuntimeDispatcher.CheckEntry(3767256u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + (int)-208);
        // Opens a 208-byte frame and saves registers 16 to 23, 30 and 31, the registers this
        // routine overwrites. The same offsets are read back before the frame is popped.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 176u, (*ctx).GetVec(17));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 192u, (*ctx).GetVec(16));
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 160u, (*ctx).GetVec(18));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 144u, (*ctx).GetVec(19));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128u, (*ctx).GetVec(20));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetVec(21));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(22));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(23));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(30));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetU64(31));
        (*ctx).SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
        // Register 19 is cleared at the top of every pass, so the loop ends after the first pass
        // that leaves it zero.
        while (true)
        {
            (*ctx).SetU64(19, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU32(0));
            // Comparisons against register 0 are zero tests, because PS2 MIPS code treats that
            // register as zero. An empty chain skips straight to the pass-end check.
            var cond272 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(2));
            if (!cond272)
            {
                (*ctx).SetS32(30, (int)5439488);
                bool cond564;
                do
                {
                    (*ctx).SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
                    (*ctx).SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
                    var cond324 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU32(4));
                    // Each time an object pointer is stored to a stack slot, sub_00399D88 is
                    // called with that pointer in register 4, but only when the pointer is
                    // nonzero.
                    if (!cond324)
                    {
                        (*ctx).SetU64(31, (ulong)3767360u);
                        sub_00399D88(ctx, ram);
                    }
                    (*ctx).SetS32(23, (int)1);
                    (*ctx).SetS32(18, (int)2);
                    (*ctx).SetS32(22, (int)((*ctx).GetS32(30) + (int)-26592));
                    (*ctx).SetS32(21, (int)3);
                    (*ctx).SetS32(20, (int)4);
                    // Dispatches on the state word at object+8, compared against registers 23, 18,
                    // 21 and 20 (1, 2, 3, 4). Slot 16 holds the object, slot 0 the node, and slot
                    // 32 is scratch whose address is passed as register 5.
                    while (true)
                    {
                        (*ctx).SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16u));
                        (*ctx).SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 8u));
                        if ((*ctx).GetU64(2) == (*ctx).GetU64(23))
                        {
                            // State moves from 1 to 2 before the indirect call. The next iteration
                            // then takes the state-2 exit, unless the call changes the state
                            // again.
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 8u, (*ctx).GetU32(18));
                            (*ctx).SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16u));
                            var cond560 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU32(4));
                            if (!cond560)
                            {
                                (*ctx).SetU64(31, (ulong)3767568u);
                                sub_00399D88(ctx, ram);
                            }
                            (*ctx).SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16u));
                            (*ctx).SetS32(5, (int)((*ctx).GetS32(29) + (int)32));
                            (*ctx).SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(22) + 32u));
                            (*ctx).SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4u));
                            // The call receives register 4 = (word at object+4) + 8 and register 5
                            // = sp+32, which holds the object pointer.
                            var target = (*ctx).GetU32(3);
                            (*ctx).SetU64(31, (ulong)3767592u);
                            (*ctx).SetS32(4, (int)((*ctx).GetS32(4) + (int)8));
                            RuntimeDispatcher.CallIndirect(target, ctx, ram);
                            (*ctx).SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
                        }
                        else if ((*ctx).GetU64(2) == (*ctx).GetU64(18))
                        {
                            (*ctx).SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16u));
                            // State 2 leaves the inner loop with register 4 holding the object,
                            // for the cleanup below.
                            break;
                        }
                        else
                        {
                            // Register 2 is lowered by 4 before the branch, so the fallback range
                            // test measures distance from state 4.
                            var cond368 = !((*ctx).GetU64(2) == (*ctx).GetU64(21));
                            (*ctx).SetS32(2, (int)((*ctx).GetS32(2) + (int)-4));
                            if (!cond368)
                            {
                                var cond384 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU32(4));
                                if (!cond384)
                                {
                                    (*ctx).SetU64(31, (ulong)3767408u);
                                    sub_00399D88(ctx, ram);
                                }
                                (*ctx).SetS32(16, (int)((*ctx).GetS32(29) + (int)32));
                                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                                (*ctx).SetU64(31, (ulong)3767424u);
                                (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                                // sub_00397AA0 gets register 17 and sp+32. A zero result ends the
                                // inner loop with the object still in state 3.
                                sub_00397AA0(ctx, ram);
                                var cond412 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                                (*ctx).SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16u));
                                if (cond412)
                                {
                                    (*ctx).SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16u));
                                    break;
                                }
                                (*ctx).SetS32(19, (int)1);
                                // State becomes 4 before sub_0037C488 runs, so the next iteration
                                // exits through the range test.
                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 8u, (*ctx).GetU32(20));
                                (*ctx).SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16u));
                                (*ctx).SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 16u));
                                (*ctx).SetS32(6, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20u));
                                (*ctx).SetU64(5, (*ctx).GetU64(4) + (*ctx).GetU64(0));
                                (*ctx).SetU64(31, (ulong)3767464u);
                                (*ctx).SetS32(4, (int)((*ctx).GetS32(4) + (int)8));
                                // Arguments are a0 = word16 + 8, a1 = word16 and a2 = word20 of
                                // the object, the offsets sub_00397DA8 fills. For example, word16
                                // = 0x2000 gives a0 = 0x2008.
                                sub_0037C488(ctx, ram);
                                (*ctx).SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16u));
                                var cond476 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
                                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU32(4));
                                if (!cond476)
                                {
                                    (*ctx).SetU64(31, (ulong)3767484u);
                                    sub_00399D88(ctx, ram);
                                }
                                (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                                (*ctx).SetU64(31, (ulong)3767496u);
                                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                                // sub_00397840 gets the same two arguments as sub_00397AA0:
                                // register 17 and sp+32.
                                sub_00397840(ctx, ram);
                                (*ctx).SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
                            }
                            else
                            {
                                (*ctx).SetU64(2, (ulong)((*ctx).GetU64(2) < 2 ? 1 : 0));
                                // The unsigned test is true only for states 4 and 5 (0 or 1 after
                                // subtracting 4). State 0 becomes -4, sign-extended to a huge
                                // value, so it fails the test. Any other state rereads the chain
                                // head and loops on the same object.
                                var cond432 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                                (*ctx).SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16u));
                                if (cond432) break;
                                (*ctx).SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
                            }
                        }
                        // Slots 0 and 32 both take the reread chain head, so the step to the next
                        // node after the loop starts from that value.
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(2));
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU32(2));
                    }
                    // Register 4 still holds the object from slot 16, so the cleanup below is
                    // skipped only for a null object.
                    var cond500 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
                    (*ctx).SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
                    if (!cond500)
                    {
                        (*ctx).SetU64(31, (ulong)3767628u);
                        // sub_00399D98 runs on the object. When it returns zero, sub_00399DA8 runs
                        // on the same object, reloaded from slot 16.
                        sub_00399D98(ctx, ram);
                        var cond520 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                        (*ctx).SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
                        if (!cond520)
                        {
                            (*ctx).SetU64(31, (ulong)3767644u);
                            (*ctx).SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16u));
                            sub_00399DA8(ctx, ram);
                            (*ctx).SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
                        }
                    }
                    (*ctx).SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4u));
                    // Slot 16 is cleared and slot 0 advances to the word at +4 of the current
                    // node. The walk stops when that word is zero.
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU32(0));
                    cond564 = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(3));
                } while (cond564);
            }
            // Ends when this pass promoted no object. Otherwise the next pass restarts from the
            // reread chain head.
            if ((*ctx).GetU64(19) == (*ctx).GetU64(0)) break;
            (*ctx).SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 192u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 176u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 160u));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144u));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128u));
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u));
        (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
        (*ctx).SetVec(23, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
        (*ctx).SetVec(30, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + (int)208));
        // Reached after the saved registers are restored and the frame is popped. OnReturn
        // receives the restored register 31.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Fills the object pointed to by register 5 and invokes an indirect routine, then runs the
    /// sub_00399D98/sub_00399DA8 sequence on that object.
    /// </summary>
    public static unsafe void sub_00397DA8(CpuContext* ctx, byte* ram)
    {
        // The entry check works as in sub_00397BD8: a true result returns before any state
        // changes.
        if (RuntimeDispatcher.CheckEntry(3767720u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + (int)-80);
        // Opens an 80-byte frame saving registers 16 to 19 and 31. Arguments move into saved
        // registers: 16 from 7, 17 from 6, 18 from 5, 19 from 8.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(7) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(18));
        (*ctx).SetU64(17, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(19));
        (*ctx).SetU64(18, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        // A zero register 6 skips all setup and the indirect call, leaving only the final cleanup
        // on the object at register 5.
        var cond236 = (*ctx).GetU64(17) == (*ctx).GetU64(0);
        (*ctx).SetU64(19, (*ctx).GetU64(8) + (*ctx).GetU64(0));
        if (!cond236)
        {
            (*ctx).SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 20u));
            var cond248 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, (int)((*ctx).GetS32(17) + (*ctx).GetS32(2)));
            // The word at register 16 + 20 grows by register 17 only when it is nonzero. A zero
            // word stays zero, giving a0 = 8 below.
            if (!cond248)
            {
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 20u, (*ctx).GetU32(2));
            }
            (*ctx).SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 20u));
            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(7, (*ctx).GetU64(19) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, (ulong)3767804u);
            (*ctx).SetS32(4, (int)((*ctx).GetS32(4) + (int)8));
            // sub_0037BA98 gets a0 = adjusted word20 + 8, a1 = register 17, a2 = register 16 and
            // a3 = register 19.
            sub_0037BA98(ctx, ram);
            (*ctx).SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 20u));
            (*ctx).SetS32(4, (int)3);
            (*ctx).SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
            // Writes to the object whose pointer is stored at register 18: word +20 = register 19,
            // +16 = adjusted word20, +12 = register 17. Word +8 is then set to state 3, the state
            // sub_00397BD8 waits on.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 20u, (*ctx).GetU32(19));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 16u, (*ctx).GetU32(2));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 12u, (*ctx).GetU32(17));
            (*ctx).SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 8u, (*ctx).GetU32(4));
            (*ctx).SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 20u));
            var cond620 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(2, (int)((*ctx).GetS32(2) - (*ctx).GetS32(17)));
            // Undoes the earlier addition. For example, word20 = 0x100 and register 17 = 0x40
            // reach 0x140 during the calls and return to 0x100.
            if (!cond620)
            {
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 20u, (*ctx).GetU32(2));
            }
            (*ctx).SetS32(3, (int)5439488);
            (*ctx).SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294940744u));
            var target = (*ctx).GetU32(2);
            (*ctx).SetU64(31, (ulong)3767868u);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        (*ctx).SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
        var cond700 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        if (!cond700)
        {
            (*ctx).SetU64(31, (ulong)3767888u);
            // Same sequence as in sub_00397BD8: sub_00399DA8 runs only when sub_00399D98 returns
            // zero, using the object pointer reloaded through register 18.
            sub_00399D98(ctx, ram);
            var cond730 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
            if (!cond730)
            {
                (*ctx).SetU64(31, (ulong)3767904u);
                (*ctx).SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
                sub_00399DA8(ctx, ram);
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
            }
        }
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (int)((*ctx).GetS32(29) + (int)80));
        // Returns through OnReturn with register 31 restored from frame offset 0.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}

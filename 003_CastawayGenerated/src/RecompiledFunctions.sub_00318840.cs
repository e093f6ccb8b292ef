/*
 * Runs one guest routine against the shared CPU context and RAM, reserving 560 bytes of guest
 * stack and saving registers 16 to 23, 30 and 31 there until the end. It fills four pairs of stack
 * slots: sub_00248D10 fills the first slot of each pair, and sub_001C5470 derives the second from
 * it. It then probes those slots with two cascades of sub_001E2BA0 calls and folds the outcomes
 * into a small mask in register 20. The mask picks a result code through a word table, and that
 * code comes back in register 2. On the normal path, each filled slot is later passed to
 * sub_00248BE0 or sub_001E2B20 with 2 as the second argument.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes its inputs in registers 4 and 5, which are kept in registers 18 and 23 for the whole
    /// body, and leaves its result code in register 2.
    /// </summary>
    public static unsafe void sub_00318840(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true, the body is skipped, so neither the guest stack nor
        // any register is changed here.
        if (RuntimeDispatcher.CheckEntry(0x318840, ctx, ram)) return;
        { (*ctx).SetS32(29, (*ctx).GetS32(29) + -560); }
        { (*ctx).SetS32(2, 5308416); }
        { Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 528), (*ctx).GetVec(17)); }
        { Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 512), (*ctx).GetVec(18)); }
        { (*ctx).SetS32(17, 5308416); }
        { Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 432), (*ctx).GetVec(23)); }
        { (*ctx).SetS32(17, (*ctx).GetS32(17) + 1952); }
        { Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 496), (*ctx).GetVec(19)); }
        { (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0)); }
        { (*ctx).SetU64(23, (*ctx).GetU64(5) + (*ctx).GetU64(0)); }
        { (*ctx).SetS32(19, (int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(2) + 4294944416)))); }
        { (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0)); }
        { Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 544), (*ctx).GetVec(16)); }
        { Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 480), (*ctx).GetVec(20)); }
        { (*ctx).SetU64(6, (*ctx).GetU64(17) + (*ctx).GetU64(0)); }
        { Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 464), (*ctx).GetVec(21)); }
        { (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0)); }
        { Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 448), (*ctx).GetVec(22)); }
        { (*ctx).SetU64(20, (*ctx).GetU64(0) + (*ctx).GetU64(0)); }
        { Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + 416), (*ctx).GetVec(30)); }
        { Ps2Memory.Write64(ctx, ram, (uint)((*ctx).GetU32(29) + 400), (*ctx).GetU64(31)); }
        { (*ctx).SetU64(31, 3246236); }
        { (*ctx).SetU64(21, (*ctx).GetU64(0) + (*ctx).GetU64(0)); }
        // Before this call the stack pointer in register 29 drops by 560, and register 31 goes to
        // offset 400. Register 17 becomes 5308416 + 1952 = 5310368. Register 19 is read from
        // 5308416 − 22880 = 5285536, since adding 4294944416 wraps in 32-bit unsigned arithmetic.
        // Register 31 is loaded with a guest address before every call. This call gets (sp,
        // register 18, 5310368).
        sub_00248D10(ctx, ram);
        { (*ctx).SetS32(4, (*ctx).GetS32(29) + 16); }
        { (*ctx).SetU64(6, (*ctx).GetU64(29) + (*ctx).GetU64(0)); }
        { (*ctx).SetU64(31, 3246252); }
        { (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0)); }
        // Gets (sp+16, register 19, sp), so the slot filled by the previous call feeds a result
        // slot 16 bytes above it. The same pairing repeats at sp+80/96, sp+160/176 and sp+240/256,
        // where sub_00248D10 reads register 17 plus 9, 12 and 18.
        sub_001C5470(ctx, ram);
        { (*ctx).SetS32(16, (*ctx).GetS32(29) + 80); }
        { (*ctx).SetS32(6, (*ctx).GetS32(17) + 9); }
        { (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0)); }
        { (*ctx).SetU64(31, 3246272); }
        { (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0)); }
        sub_00248D10(ctx, ram);
        { (*ctx).SetU64(30, (*ctx).GetU64(16) + (*ctx).GetU64(0)); }
        { (*ctx).SetS32(4, (*ctx).GetS32(29) + 96); }
        { (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0)); }
        { (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0)); }
        { (*ctx).SetU64(31, 3246296); }
        { (*ctx).SetU64(22, (*ctx).GetU64(4) + (*ctx).GetU64(0)); }
        // Register 30 now holds sp+80 and register 22 holds sp+96, and both are reused by the
        // probes and the final calls.
        sub_001C5470(ctx, ram);
        { (*ctx).SetS32(16, (*ctx).GetS32(29) + 160); }
        { (*ctx).SetS32(6, (*ctx).GetS32(17) + 12); }
        { (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0)); }
        { (*ctx).SetU64(31, 3246316); }
        { (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0)); }
        sub_00248D10(ctx, ram);
        { (*ctx).SetS32(4, (*ctx).GetS32(29) + 176); }
        { (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0)); }
        { (*ctx).SetU64(31, 3246332); }
        { (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0)); }
        sub_001C5470(ctx, ram);
        { (*ctx).SetS32(16, (*ctx).GetS32(29) + 240); }
        { (*ctx).SetS32(6, (*ctx).GetS32(17) + 18); }
        { (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0)); }
        { (*ctx).SetU64(31, 3246352); }
        { (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0)); }
        sub_00248D10(ctx, ram);
        { (*ctx).SetS32(4, (*ctx).GetS32(29) + 256); }
        { (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0)); }
        { (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0)); }
        { (*ctx).SetU64(31, 3246372); }
        { (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0)); }
        // Register 17 was overwritten with sp+256 after its last use as 5310368 + 18, so every
        // later use of register 17 means that slot.
        sub_001C5470(ctx, ram);
        { (*ctx).SetU64(4, (*ctx).GetU64(23) + (*ctx).GetU64(0)); }
        { (*ctx).SetU64(31, 3246384); }
        { (*ctx).SetS32(5, 4); }
        // First cascade: calls on (register 23, 4), (sp+96, 32), (sp+256, 16) and (sp+96, 2),
        // stopping at the first nonzero result. Register 21 was zeroed in the prologue and becomes
        // 1 only if all four calls return zero. Results 0, 0, 0, 0 give 1, while 0 then 5 stops
        // after two calls and leaves 0.
        sub_001E2BA0(ctx, ram);
        bool c = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        { (*ctx).SetU64(4, (*ctx).GetU64(22) + (*ctx).GetU64(0)); }
        if (!c)
        {
            { (*ctx).SetU64(31, 3246400); }
            { (*ctx).SetS32(5, 32); }
            sub_001E2BA0(ctx, ram);
            bool d = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            { (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0)); }
            if (!d)
            {
                { (*ctx).SetU64(31, 3246416); }
                { (*ctx).SetS32(5, 16); }
                sub_001E2BA0(ctx, ram);
                bool e = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                { (*ctx).SetU64(4, (*ctx).GetU64(22) + (*ctx).GetU64(0)); }
                if (!e)
                {
                    { (*ctx).SetU64(31, 3246432); }
                    { (*ctx).SetS32(5, 2); }
                    sub_001E2BA0(ctx, ram);
                    { (*ctx).SetU64(21, (ulong)((*ctx).GetU64(2) < (ulong)1 ? 1 : 0)); }
                }
            }
        }
        bool f = (*ctx).GetU64(21) == (*ctx).GetU64(0);
        { (*ctx).SetS32(16, (*ctx).GetS32(29) + 320); }
        // If the first cascade passed, sp+16 is probed with 4. A zero result sets register 20 to 4
        // and any other result sets 1. Otherwise register 20 keeps the zero set in the prologue.
        if (!f)
        {
            { (*ctx).SetS32(4, (*ctx).GetS32(29) + 16); }
            { (*ctx).SetU64(31, 3246456); }
            { (*ctx).SetS32(5, 4); }
            sub_001E2BA0(ctx, ram);
            bool g = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            { (*ctx).SetS32(20, 4); }
            if (!g)
            {
                { (*ctx).SetS32(20, 1); }
            }
            { (*ctx).SetS32(16, (*ctx).GetS32(29) + 320); }
        }
        { (*ctx).SetS32(6, 5308416); }
        { (*ctx).SetS32(6, (*ctx).GetS32(6) + 1958); }
        { (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0)); }
        { (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0)); }
        { (*ctx).SetU64(31, 3246496); }
        { (*ctx).SetU64(21, (*ctx).GetU64(0) + (*ctx).GetU64(0)); }
        // Builds a further slot at sp+320 from register 18 and 5308416 + 1958 = 5310374. Register
        // 21 is cleared first so the second cascade starts from zero again.
        sub_00248D10(ctx, ram);
        { (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0)); }
        { (*ctx).SetU64(31, 3246508); }
        { (*ctx).SetU64(4, (*ctx).GetU64(30) + (*ctx).GetU64(0)); }
        // Gets (sp+80, sp+320), after which sp+320 is passed to sub_00248BE0 with 2 and is not
        // used again.
        sub_00248C08(ctx, ram);
        { (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0)); }
        { (*ctx).SetU64(31, 3246520); }
        { (*ctx).SetS32(5, 2); }
        sub_00248BE0(ctx, ram);
        { (*ctx).SetS32(16, (*ctx).GetS32(29) + 336); }
        { (*ctx).SetU64(6, (*ctx).GetU64(30) + (*ctx).GetU64(0)); }
        { (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0)); }
        { (*ctx).SetU64(31, 3246540); }
        { (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0)); }
        sub_001C5470(ctx, ram);
        { (*ctx).SetU64(4, (*ctx).GetU64(22) + (*ctx).GetU64(0)); }
        { (*ctx).SetU64(31, 3246552); }
        { (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0)); }
        // Gets (sp+96, sp+336), where sp+336 was just derived from sp+80 through sub_001C5470. It
        // is then passed to sub_001E2B20 with 2 and not touched afterwards.
        sub_001E2B48(ctx, ram);
        { (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0)); }
        { (*ctx).SetU64(31, 3246564); }
        { (*ctx).SetS32(5, 2); }
        sub_001E2B20(ctx, ram);
        { (*ctx).SetU64(4, (*ctx).GetU64(23) + (*ctx).GetU64(0)); }
        { (*ctx).SetU64(31, 3246576); }
        { (*ctx).SetS32(5, 1); }
        // Second cascade, with the same stop rule: (register 23, 1), (sp+176, 32), (sp+96, 16) and
        // (sp+96, 2). Register 21 becomes 1 only if all four calls return zero.
        sub_001E2BA0(ctx, ram);
        bool h = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        { (*ctx).SetS32(4, (*ctx).GetS32(29) + 176); }
        if (!h)
        {
            { (*ctx).SetU64(31, 3246592); }
            { (*ctx).SetS32(5, 32); }
            sub_001E2BA0(ctx, ram);
            bool i = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            { (*ctx).SetU64(4, (*ctx).GetU64(22) + (*ctx).GetU64(0)); }
            if (!i)
            {
                { (*ctx).SetU64(31, 3246608); }
                { (*ctx).SetS32(5, 16); }
                sub_001E2BA0(ctx, ram);
                bool j = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                { (*ctx).SetU64(4, (*ctx).GetU64(22) + (*ctx).GetU64(0)); }
                if (!j)
                {
                    { (*ctx).SetU64(31, 3246624); }
                    { (*ctx).SetS32(5, 2); }
                    sub_001E2BA0(ctx, ram);
                    { (*ctx).SetU64(21, (ulong)((*ctx).GetU64(2) < (ulong)1 ? 1 : 0)); }
                }
            }
        }
        bool k = (*ctx).GetU64(21) == (*ctx).GetU64(0);
        { (*ctx).SetS32(4, (*ctx).GetS32(29) + 16); }
        // If the second cascade passed, sp+16 is probed with 1. Register 20 gains 8 on a zero
        // result or 2 otherwise, so the mask ends as 0, 1, 2, 3, 4, 6, 8, 9 or 12; for example, 4
        // | 2 gives 6.
        if (!k)
        {
            { (*ctx).SetU64(31, 3246644); }
            { (*ctx).SetS32(5, 1); }
            sub_001E2BA0(ctx, ram);
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
            {
                { (*ctx).SetU64(20, (*ctx).GetU64(20) | (ulong)8); }
            }
            else
            {
                { (*ctx).SetU64(20, (*ctx).GetU64(20) | (ulong)2); }
            }
        }
        // Register 3 takes register 20 − 1 before the zero test. A mask of 0 skips the table and
        // falls to the label that clears register 16.
        bool l = (*ctx).GetU64(20) == (*ctx).GetU64(0);
        { (*ctx).SetS32(3, (*ctx).GetS32(20) + -1); }
        // The unsigned compare with 12 rejects any index outside 0 to 11. The largest mask, 12,
        // gives index 11 and still passes.
        if (!l)
        {
            { (*ctx).SetU64(2, (ulong)((*ctx).GetU64(3) < (ulong)12 ? 1 : 0)); }
            bool m = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            { (*ctx).SetS32(2, 5111808); }
            // The index is scaled by 4 and added to 5111808 − 28080 = 5083728, and the word stored
            // there is used as a guest jump target. For mask 6, the index is 5 and the word at
            // 5083748 is read.
            if (!m)
            {
                { (*ctx).SetS32(3, (int)((*ctx).GetU32(3) << 2)); }
                { (*ctx).SetS32(2, (*ctx).GetS32(2) + -28080); }
                { (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2)); }
                { (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetU32(3))))); }
                uint _indirectTarget = (*ctx).GetU32(4);
                // Nine known targets map to local labels. Any other value goes to
                // RuntimeDispatcher.JumpIndirect and the method returns at once, skipping the
                // calls that follow, the register restore and OnReturn.
                switch (_indirectTarget)
                {
                    case 3246700: goto L_3246700;
                    case 3246708: goto L_3246708;
                    case 3246716: goto L_3246716;
                    case 3246724: goto L_3246724;
                    case 3246732: goto L_3246732;
                    case 3246740: goto L_3246740;
                    case 3246748: goto L_3246748;
                    case 3246756: goto L_3246756;
                    case 3246764: goto L_3246764;
                    default: RuntimeDispatcher.JumpIndirect(_indirectTarget, ctx, ram); return;
                }
                L_3246700:
                {
                    // Each target stores its result code in register 16 before jumping to the
                    // shared tail. Targets 3246700 to 3246756, in steps of 8, give 1, 7, 8, 2, 3,
                    // 6, 4 and 5 in that order.
                    int bc = 1;
                    { (*ctx).SetS32(16, 1); }
                    if (bc != 0) goto L_3246784;
                }
                L_3246708:
                {
                    int bc = 1;
                    { (*ctx).SetS32(16, 7); }
                    if (bc != 0) goto L_3246784;
                }
                L_3246716:
                {
                    int bc = 1;
                    { (*ctx).SetS32(16, 8); }
                    if (bc != 0) goto L_3246784;
                }
                L_3246724:
                {
                    int bc = 1;
                    { (*ctx).SetS32(16, 2); }
                    if (bc != 0) goto L_3246784;
                }
                L_3246732:
                {
                    int bc = 1;
                    { (*ctx).SetS32(16, 3); }
                    if (bc != 0) goto L_3246784;
                }
                L_3246740:
                {
                    int bc = 1;
                    { (*ctx).SetS32(16, 6); }
                    if (bc != 0) goto L_3246784;
                }
                L_3246748:
                {
                    int bc = 1;
                    { (*ctx).SetS32(16, 4); }
                    if (bc != 0) goto L_3246784;
                }
                L_3246756:
                {
                    int bc = 1;
                    { (*ctx).SetS32(16, 5); }
                    if (bc != 0) goto L_3246784;
                }
            }
        }
        // Reached from target 3246764, from a zero mask, or from an index of 12 or more, and each
        // of these leaves a result code of 0.
        L_3246764:
        { (*ctx).SetU64(16, (*ctx).GetU64(0) + (*ctx).GetU64(0)); }
        // Passes the slots back in reverse order of filling: results of sub_001C5470 (sp+256,
        // sp+176, sp+96, sp+16) go to sub_001E2B20, and slots filled by sub_00248D10 (sp+240,
        // sp+160, sp+80, sp) go to sub_00248BE0, each with 2.
        L_3246784:
        { (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0)); }
        { (*ctx).SetU64(31, 3246780); }
        { (*ctx).SetS32(5, 2); }
        sub_001E2B20(ctx, ram);
        { (*ctx).SetS32(4, (*ctx).GetS32(29) + 240); }
        { (*ctx).SetU64(31, 3246792); }
        { (*ctx).SetS32(5, 2); }
        sub_00248BE0(ctx, ram);
        { (*ctx).SetS32(4, (*ctx).GetS32(29) + 176); }
        { (*ctx).SetU64(31, 3246804); }
        { (*ctx).SetS32(5, 2); }
        sub_001E2B20(ctx, ram);
        { (*ctx).SetS32(4, (*ctx).GetS32(29) + 160); }
        { (*ctx).SetU64(31, 3246816); }
        { (*ctx).SetS32(5, 2); }
        sub_00248BE0(ctx, ram);
        { (*ctx).SetU64(4, (*ctx).GetU64(22) + (*ctx).GetU64(0)); }
        { (*ctx).SetU64(31, 3246828); }
        { (*ctx).SetS32(5, 2); }
        sub_001E2B20(ctx, ram);
        { (*ctx).SetU64(4, (*ctx).GetU64(30) + (*ctx).GetU64(0)); }
        { (*ctx).SetU64(31, 3246840); }
        { (*ctx).SetS32(5, 2); }
        sub_00248BE0(ctx, ram);
        { (*ctx).SetS32(4, (*ctx).GetS32(29) + 16); }
        { (*ctx).SetU64(31, 3246852); }
        { (*ctx).SetS32(5, 2); }
        sub_001E2B20(ctx, ram);
        { (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0)); }
        { (*ctx).SetU64(31, 3246864); }
        { (*ctx).SetS32(5, 2); }
        sub_00248BE0(ctx, ram);
        { (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0)); }
        { (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 528))); }
        { (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 544))); }
        { (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 512))); }
        { (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 496))); }
        { (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 480))); }
        { (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 464))); }
        { (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 448))); }
        { (*ctx).SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 432))); }
        { (*ctx).SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetU32(29) + 416))); }
        { (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((*ctx).GetU32(29) + 400))); }
        { (*ctx).SetS32(29, (*ctx).GetS32(29) + 560); }
        // Beforehand, register 16's code is copied into register 2 and each saved register is
        // reloaded from the offset it was stored at. The stack pointer is then raised by 560, so
        // control passes to the address in register 31 with the caller's frame intact.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}

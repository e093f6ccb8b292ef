using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Function: sub_0031D588
    /// Address: 0x31d588
    /// Source: dockyard_medal.elf
    /// </summary>
    public static unsafe void sub_0031D588(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry, the whole body is skipped,
        // including the stack frame setup.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x31d588u, ctx, ram)) return;

        #line 1 "dockyard_medal.elf::sub_0031d588"
        // --- block 31d588 ---
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -176);
        // The frame is 176 bytes. Slot 0 holds the table base, 16 holds the 64-bit return address,
        // and 32 through 160 hold the 128-bit saved registers. The last one ends at 160 + 16 =
        // 176.
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128, (*ctx).GetVec(18));                              // sq r18, r29(128)
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80, (*ctx).GetVec(21));                               // sq r21, r29(80)
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 160, (*ctx).GetVec(16));                              // sq r16, r29(160)
        (*ctx).SetU64(21, (*ctx).GetU64(4) + (*ctx).GetU64(0));                                                            // or r21, r4, r0
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 144, (*ctx).GetVec(17));                              // sq r17, r29(144)
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112, (*ctx).GetVec(19));                              // sq r19, r29(112)
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96, (*ctx).GetVec(20));                               // sq r20, r29(96)
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64, (*ctx).GetVec(22));                               // sq r22, r29(64)
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48, (*ctx).GetVec(23));                               // sq r23, r29(48)
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(30));                               // sq r30, r29(32)
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetU64(31));                                // sd r31, r29(16)
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + 148));                            // lw r2, r21(148)
        // r21 is the object and +148 is the head of the first list. An empty head skips the first
        // walk, but sub_003DD8C0 is still called on it.
        bool b = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetS32(18, (*ctx).GetS32(21) + 148);                                                                        // daddiu r18, r21, 148
        if (!b)
        {
            (*ctx).SetS32(16, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 28));                         // lw r16, r2(28)
            // The next link (+16) is read into r17 before the calls, so the traversal does not
            // depend on the node after the calls on its +28 payload.
            while (true)
            {
                (*ctx).SetS32(17, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 16));                     // lw r17, r2(16)
                bool c = (*ctx).GetU64(16) == (*ctx).GetU64(0);
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));                                                     // or r4, r16, r0
                // Only a nonzero +28 payload is passed to the two calls. A zero payload only moves
                // the walk on.
                if (!c)
                {
                    (*ctx).SetU64(31, 3266012);                                                                              // jal 0x3DD0C0
                    // The payload goes to sub_003DD0C0 first and then to sub_003C0480. r4 is set
                    // again between the calls because the first call may change it.
                    sub_003DD0C0(ctx, ram);
                    (*ctx).SetU64(31, 3266020);                                                                              // jal 0x3C0480
                    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));                                                     // or r4, r16, r0
                    sub_003C0480(ctx, ram);
                }
                (*ctx).SetU64(2, (*ctx).GetU64(17) + (*ctx).GetU64(0));                                                        // or r2, r17, r0
                if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) break;
                (*ctx).SetS32(16, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 28));                     // lw r16, r2(28)
            }
        }
        (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));                                                            // or r4, r18, r0
        (*ctx).SetU64(31, 3266044);                                                                                          // jal 0x3DD8C0
        (*ctx).SetS32(17, (*ctx).GetS32(21) + 160);                                                                        // daddiu r17, r21, 160
        // Runs only after every payload of the +148 list has been passed on, and receives the
        // address of the list head.
        sub_003DD8C0(ctx, ram);
        (*ctx).SetU64(30, (*ctx).GetU64(17) + (*ctx).GetU64(0));                                                            // or r30, r17, r0
        (*ctx).SetS32(16, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + 160));                          // lw r16, r21(160)
        (*ctx).SetS32(2, (*ctx).GetS32(21) + 112);                                                                         // daddiu r2, r21, 112
        // Second list at +160. r17 and r30 keep the address of this head, and r30 is later used
        // for the inserts into this list.
        bool d = (*ctx).GetU64(16) == (*ctx).GetU64(0);
        // The table base r21 + 112 is kept in stack slot 0 and reloaded on every pass, because r3
        // is reused for the index.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(2));                                      // sw r2, r29(0)
        if (!d)
        {
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 28));                         // lw r4, r16(28)
            // As in the first walk, the next link is read (in the delay slot) before sub_003C0480
            // receives the current +28 payload.
            while (true)
            {
                (*ctx).SetU64(31, 3266080);                                                                              // jal 0x3C0480; delay slot below
                (*ctx).SetS32(16, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 16));                     // lw r16, r16(16)
                sub_003C0480(ctx, ram);
                if ((*ctx).GetU64(16) == (*ctx).GetU64(0)) break;
                (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 28));                     // lw r4, r16(28)
            }
        }
        (*ctx).SetU64(31, 3266104);                                                                                          // jal 0x3DD8C0
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));                                                            // or r4, r17, r0
        // Runs after the +160 payloads have been passed on, and receives the address of the +160
        // head.
        sub_003DD8C0(ctx, ram);
        (*ctx).SetU64(3, (*ctx).GetU64(0) + (*ctx).GetU64(0));                                                             // or r3, r0, r0
        (*ctx).SetS32(2, (int)(*ctx).GetU32(3) << 2);                                                                        // sll r2, r3, 2
        // The table has 8 four-byte entries starting at +112, and the index runs from 0 to 7. For
        // example, index 3 reads r21 + 112 + 12 = r21 + 124.
        while (true)
        {
            (*ctx).SetS32(22, (*ctx).GetS32(3) + 1);                                                                       // daddiu r22, r3, 1
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));                              // lw r3, r29(0)
            (*ctx).SetS32(2, (*ctx).GetS32(3) + (*ctx).GetS32(2));                                                         // addu r2, r3, r2
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));                               // lw r2, r2(0)
            // A zero entry is skipped, and the index still advances because r3 is set from r22
            // either way.
            bool e = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetU64(3, (*ctx).GetU64(22) + (*ctx).GetU64(0));                                                        // or r3, r22, r0
            if (!e)
            {
                (*ctx).SetS32(19, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));                           // lw r19, r2(0)
                // The entry points to a chain whose first link may be zero. In that case nothing
                // is added for this entry.
                bool f = (*ctx).GetU64(19) == (*ctx).GetU64(0);
                (*ctx).SetU64(2, (ulong)((*ctx).GetS64(3) < 8L ? 1 : 0));                                                      // slti r2, r3, 8
                if (!f)
                {
                    (*ctx).SetS32(20, (*ctx).GetS32(21) + 148);                                                                // daddiu r20, r21, 148
                    (*ctx).SetS32(23, 1);                                                                                      // addiu r23, r0, 1
                    (*ctx).SetS32(17, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19)));                      // lw r17, r19(0)
                    // Each link in the chain holds the item at +0 and the next link at +8. The
                    // item's 16-bit key at +40 is zero-extended into r18 and stays the key for
                    // both lists.
                    while (true)
                    {
                        (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));                                                // or r4, r20, r0
                        (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));                                                 // or r6, r0, r0
                        (*ctx).SetZ32(18, (uint)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(17) + 40));            // lhu r18, r17(40)
                        (*ctx).SetU64(31, 3266180);                                                                      // jal 0x3DD860
                        (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));                                                // or r5, r18, r0
                        // sub_003DD860 is called with the +148 list, key r18 and r6 = 0. A nonzero
                        // result takes the first branch, which passes that node's +28 value and
                        // the item to sub_003DCF30 and adds no nodes.
                        sub_003DD860(ctx, ram);
                        if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
                        {
                            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 28));          // lw r4, r2(28)
                            (*ctx).SetU64(31, 3266200);                                                                      // jal 0x3DCF30; delay slot below
                            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));                                                // or r5, r17, r0
                            sub_003DCF30(ctx, ram);
                            (*ctx).SetS32(19, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 8));            // lw r19, r19(8)
                        }
                        else
                        {
                            (*ctx).SetU64(31, 3266216);                                                                      // jal 0x3C03B0
                            (*ctx).SetS32(4, 12);                                                                          // addiu r4, r0, 12
                            // The 12-byte block from sub_003C03B0 has its words at 0 and 4 cleared
                            // and its word at 8 set to 1 before it goes to sub_003DD740.
                            sub_003C03B0(ctx, ram);
                            (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));                                                // or r16, r2, r0
                            (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));                                                 // or r7, r0, r0
                            (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));                                                // or r6, r16, r0
                            (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));                                                // or r4, r20, r0
                            (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));                                                // or r5, r18, r0
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 4, (*ctx).GetU32(0));                     // sw r0, r16(4)
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0, (*ctx).GetU32(0));                     // sw r0, r16(0)
                            (*ctx).SetU64(31, 3266252);                                                                      // jal 0x3DD740
                            // This store sits in the delay slot, so the block is fully written
                            // before sub_003DD740 receives it.
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8, (*ctx).GetU32(23));                     // sw r23, r16(8)
                            sub_003DD740(ctx, ram);
                            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));                                                // or r5, r17, r0
                            (*ctx).SetU64(31, 3266264);                                                                      // jal 0x3DCF30
                            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));                                                // or r4, r16, r0
                            sub_003DCF30(ctx, ram);
                            (*ctx).SetU64(31, 3266272);                                                                      // jal 0x3C03B0
                            (*ctx).SetS32(4, 32);                                                                          // addiu r4, r0, 32
                            // A 32-byte block is added under the same key r18 to the +160 list
                            // (r30). This is the only place either list is passed to sub_003DD740,
                            // so both lists gain entries together. sub_0031D740 relies on this
                            // when it walks the lists in step.
                            sub_003C03B0(ctx, ram);
                            (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));                                                // or r5, r18, r0
                            (*ctx).SetU64(6, (*ctx).GetU64(2) + (*ctx).GetU64(0));                                                 // or r6, r2, r0
                            (*ctx).SetU64(4, (*ctx).GetU64(30) + (*ctx).GetU64(0));                                                // or r4, r30, r0
                            (*ctx).SetU64(31, 3266292);                                                                      // jal 0x3DD740; delay slot below
                            (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));                                                 // or r7, r0, r0
                            sub_003DD740(ctx, ram);
                            (*ctx).SetS32(19, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 8));                // lw r19, r19(8)
                        }
                        if ((*ctx).GetU64(19) == (*ctx).GetU64(0)) break;
                        (*ctx).SetS32(17, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19)));                  // lw r17, r19(0)
                    }
                    (*ctx).SetU64(3, (*ctx).GetU64(22) + (*ctx).GetU64(0));                                                    // or r3, r22, r0
                }
            }
            (*ctx).SetU64(2, (ulong)((*ctx).GetS64(3) < 8L ? 1 : 0));                                                          // slti r2, r3, 8
            // r3 already holds the next index, so the loop ends once it reaches 8.
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) break;
            (*ctx).SetS32(2, (int)(*ctx).GetU32(3) << 2);                                                                    // sll r2, r3, 2
        }
        (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 160));                               // lq r16, r29(160)
        (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144));                               // lq r17, r29(144)
        (*ctx).SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128));                               // lq r18, r29(128)
        (*ctx).SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112));                               // lq r19, r29(112)
        (*ctx).SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96));                                // lq r20, r29(96)
        (*ctx).SetVec(21, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80));                                // lq r21, r29(80)
        (*ctx).SetVec(22, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64));                                // lq r22, r29(64)
        (*ctx).SetVec(23, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48));                                // lq r23, r29(48)
        (*ctx).SetVec(30, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));                                // lq r30, r29(32)
        (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16));                                 // ld r31, r29(16)
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 176);                                                                        // daddiu r29, r29, 176
        // The saved registers and r29 are restored before control returns to the address in r31.
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }
    /// <summary>
    /// Function: sub_0031D740
    /// Address: 0x31d740
    /// Source: dockyard_medal.elf
    /// </summary>
    public static unsafe void sub_0031D740(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry, the body and frame setup are
        // skipped.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x31d740u, ctx, ram)) return;

        #line 3 "dockyard_medal.elf::sub_0031d740"
        // --- block 31d740 ---
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -128);
        // The frame is 128 bytes, with r31 at 0 and the saved 128-bit registers from 16 to 112.
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48, (*ctx).GetVec(20));                               // sq r20, r29(48)
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112, (*ctx).GetVec(16));                              // sq r16, r29(112)
        (*ctx).SetU64(20, (*ctx).GetU64(5) + (*ctx).GetU64(0));                                                            // or r20, r5, r0
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80, (*ctx).GetVec(18));                               // sq r18, r29(80)
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64, (*ctx).GetVec(19));                               // sq r19, r29(64)
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(21));                               // sq r21, r29(32)
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(22));                               // sq r22, r29(16)
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0, (*ctx).GetU64(31));                                 // sd r31, r29(0)
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96, (*ctx).GetVec(17));                               // sq r17, r29(96)
        (*ctx).SetS32(17, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 148));                            // lw r17, r4(148)
        // r17 walks the +148 list and r19 walks the +160 list. Only the +148 head is tested, so an
        // empty +148 list skips everything.
        bool b = (*ctx).GetU64(17) == (*ctx).GetU64(0);
        (*ctx).SetS32(19, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 160));                            // lw r19, r4(160)
        if (!b)
        {
            (*ctx).SetS32(21, (int)(*ctx).GetU32(20) << 2);                                                                      // sll r21, r20, 2
            (*ctx).SetS32(22, 1);                                                                                              // addiu r22, r0, 1
            bool e;
            // Each pass advances both lists by their +16 link, and only the +148 list ends the
            // loop. The +160 list therefore needs at least as many nodes as the +148 list.
            do
            {
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 28));                     // lw r2, r19(28)
                (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 28));                     // lw r3, r17(28)
                (*ctx).SetS32(2, (*ctx).GetS32(2) + 16);                                                                       // addiu r2, r2, 16
                (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(21));                                                        // addu r2, r2, r21
                // The flag word is at the +160 node's payload + 16 + 4 * r5. For example, index 2
                // with a payload at 0x2000 gives 0x2018. It is set to 1 first and stays 1 unless a
                // check fails.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2), (*ctx).GetU32(22));                                 // sw r22, r2(0)
                (*ctx).SetU64(18, (*ctx).GetU64(2) + (*ctx).GetU64(0));                                                        // or r18, r2, r0
                (*ctx).SetS32(16, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));                           // lw r16, r3(0)
                // This walks the +148 node's payload chain, where each link holds the item at +0
                // and the next link at +8. An empty chain leaves the flag at 1.
                while (true)
                {
                    bool c = (*ctx).GetU64(16) == (*ctx).GetU64(0);
                    (*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));                                                    // or r5, r20, r0
                    if (c) break;
                    (*ctx).SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));                       // lw r6, r16(0)
                    (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 60));                   // lw r3, r6(60)
                    (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 32));           // lh r4, r3(32)
                    (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 36));                  // lw r2, r3(36)
                    // The item's table pointer is at +60. A signed 16-bit offset at table +32 is
                    // added to the item address to form r4, and the function is taken from table
                    // +36, with r5 holding the index. For example, item 0x1000 with offset -8
                    // gives r4 = 0xFF8.
                    uint d = (*ctx).GetU32(2);
                    (*ctx).SetU64(31, 3266496);                                                                          // jalr r2; delay slot below
                    (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));                                                     // addu r4, r6, r4
                    Castaway.Core.RuntimeDispatcher.CallIndirect(d, ctx, ram);
                    // The first zero result clears the flag and skips the remaining items for this
                    // pair.
                    if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                    {
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18), (*ctx).GetU32(0));                          // sw r0, r18(0)
                        break;
                    }
                    (*ctx).SetS32(16, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8));                 // lw r16, r16(8)
                }
                (*ctx).SetS32(17, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 16));                    // lw r17, r17(16)
                // The end test uses the +148 link. The +160 link is still read on the final pass.
                e = !((*ctx).GetU64(17) == (*ctx).GetU64(0));
                (*ctx).SetS32(19, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 16));                    // lw r19, r19(16)
            } while (e);
        }
        (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112));                               // lq r16, r29(112)
        (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96));                                // lq r17, r29(96)
        (*ctx).SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80));                                // lq r18, r29(80)
        (*ctx).SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64));                                // lq r19, r29(64)
        (*ctx).SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48));                                // lq r20, r29(48)
        (*ctx).SetVec(21, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));                                // lq r21, r29(32)
        (*ctx).SetVec(22, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));                                // lq r22, r29(16)
        (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0));                                  // ld r31, r29(0)
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 128);                                                                        // daddiu r29, r29, 128
        // Registers and r29 are restored before control returns to the address in r31.
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }
}

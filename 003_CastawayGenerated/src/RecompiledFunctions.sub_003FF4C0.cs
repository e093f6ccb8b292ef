/*
 * Walks a list of nodes reached through the object passed in register 4. For each node it adds the
 * float step from f12 to the float at node+44 and compares the result with the limit at node+28. A
 * node whose limit is reached is unlinked from two lists. When bit 4 of the object's word at +80
 * is set and the word at +180 is zero, a node that has not reached its limit instead writes a
 * 32-byte output slot. Registers 16–23, 30, 31 and f20–f23 are saved in a 224-byte frame at entry
 * and restored before the return, so the caller sees them unchanged. On exit, a count (or zero) is
 * written to 0x492138.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in register 4 (object pointer) and f12 (float step). Results are left in
    /// emulated RAM, not in a return register.
    /// </summary>
    public static unsafe void sub_003FF4C0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry address, none of the body runs,
        // not even the frame setup, so no register or memory is touched.
        if (RuntimeDispatcher.CheckEntry(0x003FF4C0, ctx, ram)) return;
        // Opens a 224-byte frame. The save slots lie in sp+32..sp+216, while sp+0..sp+15 holds the
        // 16-byte record and sp+16 and sp+20 hold two pointers that must outlive the calls.
        ctx->SetS32(29, (int)((ctx->GetS32(29)) + (int)(-224)));
        ctx->SetS32(3, (int)(4784128));
        // Callee-saved registers are stored as full 128-bit values so their upper halves survive.
        // The exit path reloads each one from the same offset.
        Ps2Memory.Write128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + (int)(128)), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + (int)(112)), ctx->GetVec(20));
        // Register 19 keeps the incoming object pointer for the whole call, because register 4 is
        // reused as the list-header pointer loaded from object+84.
        ctx->SetU64(19, (ulong)((long)((long)(ctx->GetU64(4)) + (long)(ctx->GetU64(0)))));
        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29)) + (int)(208)), ctx->GetFpuBits(22));
        Ps2Memory.Write128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + (int)(176)), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + (int)(160)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + (int)(144)), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + (int)(96)), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + (int)(80)), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + (int)(64)), ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + (int)(48)), ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, (uint)((int)(ctx->GetU32(29)) + (int)(32)), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29)) + (int)(216)), ctx->GetFpuBits(23));
        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29)) + (int)(200)), ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29)) + (int)(192)), ctx->GetFpuBits(20));
        // Register 20 becomes the output cursor: the word at 0x490000 + 8512 = 0x492140 holds the
        // address of the first 32-byte output slot.
        ctx->SetS32(20, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(3)) + (int)(8512))))));
        // The header at object+84 owns the node list. Its word at +136 is the first node, +140 the
        // last, +132 the count and +144 the walk cursor.
        ctx->SetS32(4, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(19)) + (int)(84))))));
        // Register 22 holds a second object pointer from object+136, read later at +192 and +280.
        ctx->SetS32(22, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(19)) + (int)(136))))));
        ctx->SetS32(2, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(4)) + (int)(136))))));
        // Resets the walk cursor to the first node before the walk begins.
        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(4)) + (int)(144)), ctx->GetU32(2));
        ctx->SetS32(3, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(19)) + (int)(84))))));
        ctx->SetS32(16, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(3)) + (int)(144))))));
        // A null first node skips the loop and goes straight to the exit code, which still
        // publishes the count.
        bool cmp_result_announce_list_001 = ((ulong)(ctx->GetU64(16)) != (ulong)(ctx->GetU64(0)));
        // f22 keeps the step for every pass, since the calls made inside the loop may change f12.
        ctx->SetFpuBits(22, (uint)(ctx->GetFpuBits(12)));
        if (cmp_result_announce_list_001)
        {
            // Two pointers, object+64 and second-object+192, are parked at sp+16 and sp+20 so they
            // can be reloaded into registers 7 and 6 after each call.
            ctx->SetS32(3, (int)((int)(ctx->GetS32(19)) + (int)(64)));
            ctx->SetS32(6, (int)((int)(ctx->GetS32(22)) + (int)(192)));
            ctx->SetS32(2, (int)(5767168));
            ctx->SetS32(1, (int)(1056964608));
            // f23 receives the bits 0x3F000000 and f20 all-zero bits from register 0. f20 serves
            // as the zero in the sign test, and f23 is written into the shared block only when the
            // first-use flag is clear.
            ctx->SetFpuBits(23, (uint)(ctx->GetU32(1)));
            ctx->SetFpuBits(20, (uint)(ctx->GetU32(0)));
            // Register 30 points at the shared block at 0x580000 - 18896 = 0x57B630, whose words
            // +4, +8 and +12 are zeroed when the first-use flag is clear.
            ctx->SetS32(30, (int)((int)(ctx->GetS32(2)) + (int)(-18896)));
            // f21 is built from the halves 0x4049 and 0x0FDB. The range folding below uses f21,
            // twice f21 and half of f21 as its bounds and steps.
            ctx->SetS32(1, (int)(1078525952));
            ctx->SetU64(1, (ulong)((ctx->GetU64(1)) | (ulong)(4059ul)));
            ctx->SetFpuBits(21, (uint)(ctx->GetU32(1)));
            // Register 23 is the constant 1. It serves both as the first-use flag value and as the
            // record's second word.
            ctx->SetS32(23, (int)(1));
            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29)) + (int)(16)), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29)) + (int)(20)), ctx->GetU32(6));
            ctx->SetS32(4, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(19)) + (int)(84))))));
            // Each pass handles the node in register 16 and ends by reading the cursor for the
            // next node. The loop exits only when that read yields null.
            for (; ; ) {
                // The cursor moves to the current node's successor before any unlinking, so
                // removing the current node cannot break the walk.
                ctx->SetS32(2, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(4)) + (int)(144))))));
                ctx->SetS32(3, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(2)))))));
                Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(4)) + (int)(144)), ctx->GetU32(3));
                // The updated value is written back whether or not the node is then removed. For
                // example, 1.5 with a step of 0.5 becomes 2.0, and a limit of 2.0 then satisfies
                // limit <= value.
                ctx->SetFpuBits(0, (uint)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16)) + (int)(44)))));
                ctx->SetFpuBits(1, (uint)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16)) + (int)(28)))));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[22]);
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
                bool cmp_result_announce_list_002 = ((bool)(!((bool)(ctx->Cop1Condition))));
                Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(16)) + (int)(44)), ctx->GetFpuBits(0));
                // A node whose limit is at or below its updated value is removed from both lists.
                // Otherwise the node may produce output.
                if (!cmp_result_announce_list_002)
                {
                    // Unlinks the node from the header's list (next at node+0, previous at
                    // node+4). The first (+136) and last (+140) pointers are updated when the node
                    // sits at either end.
                    ctx->SetS32(4, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(19)) + (int)(84))))));
                    ctx->SetS32(2, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(4)) + (int)(136))))));
                    // The node is not first, so only the last pointer may need to move back to the
                    // node's predecessor.
                    if (((ulong)(ctx->GetU64(16)) != (ulong)(ctx->GetU64(2))))
                    {
                        ctx->SetS32(2, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(4)) + (int)(140))))));
                        if (!(((ulong)(ctx->GetU64(16)) == (ulong)(ctx->GetU64(2)))))
                        {
                            ctx->SetS32(3, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16)) + (int)(4))))));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16)) + (int)(4))))));
                            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(4)) + (int)(140)), ctx->GetU32(2));
                            ctx->SetS32(3, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16)) + (int)(4))))));
                        }
                    }
                    else
                    {
                        // The node is first, so its successor becomes first. If there is no
                        // successor, the last pointer is cleared as well.
                        ctx->SetS32(2, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16)))))));
                        bool cmp_result_announce_list_003 = ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));
                        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(4)) + (int)(136)), ctx->GetU32(2));
                        if (cmp_result_announce_list_003)
                        {
                            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(4)) + (int)(140)), ctx->GetU32(0));
                        }
                        ctx->SetS32(3, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16)) + (int)(4))))));
                    }
                    // Register 3 holds the predecessor. When one exists it is linked forward to
                    // the successor, and register 3 is then reloaded with the successor.
                    if (((ulong)(ctx->GetU64(3)) != (ulong)(ctx->GetU64(0))))
                    {
                        ctx->SetS32(2, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16))))));
                        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(3))), ctx->GetU32(2));
                        ctx->SetS32(3, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16)))))));
                    }
                    else
                    {
                        ctx->SetS32(3, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16)))))));
                    }
                    // When a successor exists, its back link takes the node's predecessor. Both
                    // paths end with register 2 holding the count at +132, which is decremented
                    // and stored below.
                    if (((ulong)(ctx->GetU64(3)) == (ulong)(ctx->GetU64(0))))
                    {
                        ctx->SetS32(2, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(4)) + (int)(132))))));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16)) + (int)(4))))));
                        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(3)) + (int)(4)), ctx->GetU32(2));
                        ctx->SetS32(2, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(4)) + (int)(132))))));
                    }
                    ctx->SetS32(6, (int)(5767168));
                    // The second header is read from 0x580000 + 0x2070 = 0x582070. The enclosing
                    // block starts 16 bytes before the node and has its own next link at +0 and
                    // previous link at +4.
                    ctx->SetS32(3, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(6) + 0x2070)))));
                    ctx->SetS32(5, (int)((int)(ctx->GetS32(16)) + (int)(-16)));
                    ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) + (int)(-1)));
                    Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(4)) + (int)(132)), ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(16))), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(16)) + (int)(4)), ctx->GetU32(0));
                    // The block is unlinked from the list headed at +16 of that header by the same
                    // steps: the head moves on if it is this block, and the predecessor and
                    // successor are bridged.
                    ctx->SetS32(2, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(3)) + (int)(16))))));
                    if (!(((ulong)(ctx->GetU64(5)) == (ulong)(ctx->GetU64(2)))))
                    {
                        ctx->SetS32(3, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(5)) + (int)(4))))));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16)) + (int)(-16))))));
                        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(3)) + (int)(16)), ctx->GetU32(2));
                        ctx->SetS32(3, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(5)) + (int)(4))))));
                    }
                    if (((ulong)(ctx->GetU64(3)) == (ulong)(ctx->GetU64(0))))
                    {
                        ctx->SetS32(3, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16)) + (int)(-16))))));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16)) + (int)(-16))))));
                        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(3))), ctx->GetU32(2));
                        ctx->SetS32(3, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16)) + (int)(-16))))));
                    }
                    if (((ulong)(ctx->GetU64(3)) == (ulong)(ctx->GetU64(0))))
                    {
                        ctx->SetS32(3, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(6) + 0x2070)))));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(5)) + (int)(4))))));
                        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(3)) + (int)(4)), ctx->GetU32(2));
                        ctx->SetS32(3, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(6) + 0x2070)))));
                    }
                    // The block is then pushed to the front of the list headed at +12 and the
                    // counter at +8 is decremented, so each removal moves one block from one list
                    // to the other.
                    Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(5)) + (int)(4)), ctx->GetU32(0));
                    ctx->SetS32(2, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(3)) + (int)(12))))));
                    Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(16)) + (int)(-16)), ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(3)) + (int)(12)), ctx->GetU32(5));
                    ctx->SetS32(2, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + 8)))));
                    ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) + (int)(-1)));
                    Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(3)) + (int)(8)), ctx->GetU32(2));
                    // Reloading the header pointer into register 2 supplies the cursor read at the
                    // bottom of the loop.
                    ctx->SetS32(2, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(19)) + (int)(84))))));
                }
                else
                {
                    // A node that has not reached its limit produces output only when bit 4 of
                    // object+80 is set and object+180 is zero. In every other case the node is
                    // left unchanged.
                    ctx->SetS32(2, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(19)) + (int)(80))))));
                    ctx->SetU64(2, (ulong)((ctx->GetU64(2)) & (ulong)(4ul)));
                    if ((((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)))))
                    {
                        ctx->SetS32(2, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(19)) + (int)(84))))));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(19)) + (int)(180))))));
                        if ((((ulong)(ctx->GetU64(2)) != (ulong)(ctx->GetU64(0)))))
                        {
                            ctx->SetS32(2, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(19)) + (int)(84))))));
                        }
                        else
                        {
                            // Register 18 captures the current output slot before register 20
                            // advances, and register 21 points 16 bytes into that slot, where the
                            // record goes.
                            ctx->SetS32(3, (int)(5767168));
                            ctx->SetU64(18, (ulong)((long)((long)(ctx->GetU64(20)) + (long)(ctx->GetU64(0)))));
                            ctx->SetS32(2, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(3)) + (int)(-18880))))));
                            ctx->SetS32(21, (int)((int)(ctx->GetS32(20)) + (int)(16)));
                            // The word at 0x57B640 acts as a first-use flag. While it is zero, it
                            // is set to 1 and the block at 0x57B630 gets f23 in its first word and
                            // zeros in the next three.
                            bool cmp_result_announce_list_004 = ((ulong)(ctx->GetU64(2)) != (ulong)(ctx->GetU64(0)));
                            ctx->SetS32(17, (int)(5767168));
                            if (!cmp_result_announce_list_004)
                            {
                                Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(3)) + (int)(-18880)), ctx->GetU32(23));
                                Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(17)) + (int)(-18896)), ctx->GetFpuBits(23));
                                Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(30)) + (int)(4)), ctx->GetFpuBits(20));
                                Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(30)) + (int)(8)), ctx->GetFpuBits(20));
                                Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(30)) + (int)(12)), ctx->GetFpuBits(20));
                            }
                            // Register 31 holds the return address 0x3FF6B4 for the callee.
                            ctx->SetU64(31, (ulong)(4191924ul));
                            // Register 17 now points at the block at 0x57B630. After the call it
                            // is the address for vector 9's load and vector 14's store.
                            ctx->SetS32(17, (int)((int)(ctx->GetS32(17)) + (int)(-18896)));
                            sub_004894F0(ctx, ram);
                            ctx->SetS32(5, (int)((int)(ctx->GetS32(16)) + (int)(16)));
                            ctx->SetS32(4, (int)((int)(ctx->GetS32(16)) + (int)(48)));
                            ctx->SetS32(3, (int)((int)(ctx->GetS32(16)) + (int)(64)));
                            // The two parked pointers are reloaded, because the call may have
                            // changed registers 6 and 7.
                            ctx->SetS32(7, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29)) + (int)(16))))));
                            ctx->SetS32(6, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29)) + (int)(20))))));
                            ctx->VF[4] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(5)))));
                            ctx->VF[5] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(5)) + (int)(16))));
                            // Vdiv sets Vu0Q from components of vectors 5 and 4. Q feeds only the
                            // product written to component 3 of vector 11.
                            Ps2Vu0.Vdiv(ctx, 5, 3, 4, 3);
                            ctx->VF[1] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(6)))));
                            ctx->VF[8] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(7)))));
                            // Mask 0x1 selects component 3, which BroadcastBc reads with index 3,
                            // and mask 0xE selects the other three. Here component 3 of vector 1
                            // becomes the product of component 3 of second-object+192 and
                            // component 3 of node+32.
                            Ps2Vu0.SetVf(ctx, 1, Ps2Float.VecMul(ctx->ReadVf(1), Ps2Vu0.BroadcastBc(ctx->ReadVf(5), 3)), 0x1);
                            Ps2Vu0.SetVf(ctx, 12, Ps2Float.VecMul(ctx->ReadVf(5), Ps2Vu0.BroadcastBc(ctx->ReadVf(5), 3)), 0xE);
                            Ps2Vu0.SetVf(ctx, 8, Ps2Float.VecMul(ctx->ReadVf(8), Ps2Vu0.BroadcastBc(ctx->ReadVf(5), 3)), 0xE);
                            ctx->VF[9] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(17))));
                            Ps2Vu0.SetVf(ctx, 11, Ps2Float.VecMul(ctx->ReadVf(0), Vector128.Create(ctx->Vu0Q)), 0x1);
                            // The output's first three components are node+16 plus node+32 times
                            // its own component 3, plus object+64 scaled by node+32's component 3,
                            // vector 1's component 3 and the shared block's component 0. For
                            // example, factors of 2, 1 and 0.5 scale object+64 by 2·(1·2)·0.5 = 2.
                            Ps2Vu0.SetAcc(ctx, Ps2Float.VecAdd(ctx->ReadVf(4), ctx->ReadVf(12)), 0xE);
                            Ps2Vu0.SetVf(ctx, 8, Ps2Float.VecMul(ctx->ReadVf(8), Ps2Vu0.BroadcastBc(ctx->ReadVf(1), 3)), 0xE);
                            ctx->VF[13] = Vector128.AsSingle(Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(4))));
                            // Only component 3 of vector 14 is set here, as node+48's component 3
                            // times node+32's component 3, and all 16 bytes are stored to the
                            // shared block.
                            Ps2Vu0.SetVf(ctx, 14, Ps2Float.VecMul(ctx->ReadVf(13), Ps2Vu0.BroadcastBc(ctx->ReadVf(5), 3)), 0x1);
                            Ps2Vu0.SetVf(ctx, 11, Ps2Float.VecAdd(ctx->Vu0Acc, Ps2Float.VecMul(ctx->ReadVf(8), Ps2Vu0.BroadcastBc(ctx->ReadVf(9), 0))), 0xE);
                            Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(17)), System.Runtime.Intrinsics.Vector128.AsUInt32(ctx->ReadVf(14)));
                            Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(18)), System.Runtime.Intrinsics.Vector128.AsUInt32(ctx->ReadVf(11)));
                            // Register 2, as it stands after the first call, decides whether the
                            // second call runs. Either way, f2 is then read from the shared
                            // block's fourth word.
                            if (((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0))))
                            {
                                ctx->SetFpuBits(2, (uint)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 12))));
                            }
                            else
                            {
                                ctx->SetU64(31, (ulong)(4192036ul));
                                sub_00489540(ctx, ram);
                                ctx->SetFpuBits(2, (uint)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 12))));
                            }
                            // f2 becomes node+60 plus that shared word plus second-object+280, the
                            // sum that the code below brings into range.
                            ctx->SetFpuBits(0, (uint)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(16) + 60))));
                            ctx->SetFpuBits(3, (uint)(Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(22) + 280))));
                            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                            // f1 is f2 times a second built constant. Its integer conversion,
                            // converted back to float and multiplied by f21, gives f0; for
                            // example, an integer of 3 makes f0 = 3·f21.
                            ctx->SetS32(1, (int)(1050804224));
                            ctx->SetU64(1, (ulong)((ctx->GetU64(1)) | (ulong)(63875ul)));
                            ctx->SetFpuBits(1, (uint)(ctx->GetU32(1)));
                            ctx->F[2] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                            ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
                            // Sign test against the zero in f20: a positive sum has f0 subtracted,
                            // otherwise f0 is added.
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[2]);
                            ctx->SetFpuBits(0, (uint)(Ps2Float.CvtWS(ctx->F[1])));
                            ctx->SetS32(2, (int)(ctx->GetFpuBits(0)));
                            ctx->SetFpuBits(0, (uint)(ctx->GetU32(2)));
                            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                            bool cmp_result_announce_list_005 = ((bool)(!((bool)(ctx->Cop1Condition))));
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[21]);
                            if (!cmp_result_announce_list_005)
                            {
                                ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
                            }
                            else
                            {
                                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                            }
                            // The f21 pattern is rebuilt into f1 as the upper bound. Vector
                            // register 2 is zeroed so the stack record starts as zeros, which
                            // keeps its second word 0 unless a branch below sets it to 1.
                            ctx->SetS32(1, (int)(1078525952));
                            ctx->SetU64(1, (ulong)((ctx->GetU64(1)) | (ulong)(4059ul)));
                            ctx->SetFpuBits(1, (uint)(ctx->GetU32(1)));
                            ctx->SetVec(2, (Vector128<uint>)((ctx->GetVec(0)) | (ctx->GetVec(0))));
                            // Register 3 holds the next output slot, 32 bytes on. It is copied
                            // into register 20 only after the record is written.
                            ctx->SetS32(3, (int)((int)(ctx->GetS32(20)) + (int)(32)));
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[2]);
                            bool cmp_result_announce_list_006 = ((bool)(!((bool)(ctx->Cop1Condition))));
                            Ps2Memory.Write128(ctx, ram, (uint)((int)(ctx->GetU32(29))), ctx->GetVec(2));
                            if (!cmp_result_announce_list_006)
                            {
                                // While f2 exceeds f21, twice f21 (same low bits, exponent one
                                // higher) is subtracted. For example, 3.5·f21 takes two
                                // subtractions and ends at -0.5·f21.
                                ctx->SetS32(1, (int)(1086914560));
                                ctx->SetU64(1, (ulong)((ctx->GetU64(1)) | (ulong)(4059ul)));
                                ctx->SetFpuBits(0, (uint)(ctx->GetU32(1)));
                                ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
                                for (; ; ) {
                                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[2]);
                                    if (((bool)(!((bool)(ctx->Cop1Condition))))) break;
                                    ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
                                }
                            }
                            // The lower bound is f21 with the sign bit set. Values below it get
                            // twice f21 added until they are not; for example, -2.5·f21 becomes
                            // -0.5·f21 after one addition.
                            ctx->SetS32(1, (int)(-1068957696));
                            ctx->SetU64(1, (ulong)((ctx->GetU64(1)) | (ulong)(4059ul)));
                            ctx->SetFpuBits(1, (uint)(ctx->GetU32(1)));
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[1]);
                            if (((bool)(ctx->Cop1Condition)))
                            {
                                ctx->SetS32(1, (int)(1086914560));
                                ctx->SetU64(1, (ulong)((ctx->GetU64(1)) | (ulong)(4059ul)));
                                ctx->SetFpuBits(0, (uint)(ctx->GetU32(1)));
                                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                                for (; ; ) {
                                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[1]);
                                    if (((bool)(!((bool)(ctx->Cop1Condition))))) break;
                                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                                }
                            }
                            // The final fold uses minus half of f21 and half of f21 (exponent one
                            // lower). Outside that band f21 is added or subtracted and word 1 of
                            // the record becomes 1; for example, 0.75·f21 becomes -0.25·f21.
                            // Inside the band f2 is stored unchanged with word 1 still 0.
                            ctx->SetS32(1, (int)(-1077346304));
                            ctx->SetU64(1, (ulong)((ctx->GetU64(1)) | (ulong)(4059ul)));
                            ctx->SetFpuBits(0, (uint)(ctx->GetU32(1)));
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]);
                            if (((bool)(ctx->Cop1Condition)))
                            {
                                ctx->F[0] = Ps2Float.Add(ctx->F[2], ctx->F[21]);
                                Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29)) + (int)(4)), ctx->GetU32(23));
                                Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29))), ctx->GetFpuBits(0));
                            }
                            else
                            {
                                ctx->SetS32(1, (int)(1070137344));
                                ctx->SetU64(1, (ulong)((ctx->GetU64(1)) | (ulong)(4059ul)));
                                ctx->SetFpuBits(0, (uint)(ctx->GetU32(1)));
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[2]);
                                if (((bool)(!((bool)(ctx->Cop1Condition)))))
                                {
                                    Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29))), ctx->GetFpuBits(2));
                                }
                                else
                                {
                                    ctx->F[0] = Ps2Float.Sub(ctx->F[2], ctx->F[21]);
                                    Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29)) + (int)(4)), ctx->GetU32(23));
                                    Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(29))), ctx->GetFpuBits(0));
                                }
                            }
                            // The 16-byte record is copied from the stack into the second half of
                            // the current output slot, and then the output cursor advances.
                            ctx->SetVec(2, (Vector128<uint>)(Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29))))));
                            ctx->SetU64(20, (ulong)((long)((long)(ctx->GetU64(3)) + (long)(ctx->GetU64(0)))));
                            Ps2Memory.Write128(ctx, ram, (uint)((int)(ctx->GetU32(21))), ctx->GetVec(2));
                            ctx->SetS32(2, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(19)) + (int)(84))))));
                        }
                    }
                }
                // The next node comes from the cursor advanced at the top of the loop, read
                // through the header pointer that each path leaves in register 2.
                ctx->SetS32(16, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(2)) + (int)(144))))));
                if (((ulong)(ctx->GetU64(16)) == (ulong)(ctx->GetU64(0))))
                {
                    break;
                }
                ctx->SetS32(4, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(19)) + (int)(84))))));
            }
        }
        // On exit, the published count is the header's +132 value when bit 4 of object+80 is set,
        // otherwise zero. It is written to 0x490000 + 8504 = 0x492138.
        ctx->SetS32(2, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(19)) + (int)(80))))));
        ctx->SetS32(3, (int)(4784128));
        ctx->SetU64(2, (ulong)((ctx->GetU64(2)) & (ulong)(4ul)));
        ctx->SetS32(3, (int)((int)(ctx->GetS32(3)) + (int)(8504)));
        if (((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0))))
        {
            ctx->SetU64(4, (ulong)((long)((long)(ctx->GetU64(0)) + (long)(ctx->GetU64(0)))));
        }
        else
        {
            ctx->SetS32(2, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(19)) + (int)(84))))));
            ctx->SetS32(4, (int)((int)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(2)) + (int)(132))))));
        }
        // Restores every saved register from its entry slot. Registers 3 and 4 are not among them,
        // so the store that follows still has its address and value.
        ctx->SetVec(16, (Vector128<uint>)(Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + (int)(176)))));
        ctx->SetVec(17, (Vector128<uint>)(Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + (int)(160)))));
        ctx->SetVec(18, (Vector128<uint>)(Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + (int)(144)))));
        ctx->SetVec(19, (Vector128<uint>)(Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + (int)(128)))));
        ctx->SetVec(20, (Vector128<uint>)(Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + (int)(112)))));
        ctx->SetVec(21, (Vector128<uint>)(Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + (int)(96)))));
        ctx->SetVec(22, (Vector128<uint>)(Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + (int)(80)))));
        ctx->SetVec(23, (Vector128<uint>)(Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + (int)(64)))));
        ctx->SetVec(30, (Vector128<uint>)(Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + (int)(48)))));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)((int)(ctx->GetU32(29)) + (int)(32)))));
        ctx->SetFpuBits(23, (uint)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29)) + (int)(216)))));
        ctx->SetFpuBits(22, (uint)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29)) + (int)(208)))));
        ctx->SetFpuBits(21, (uint)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29)) + (int)(200)))));
        ctx->SetFpuBits(20, (uint)(Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(29)) + (int)(192)))));
        Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(3))), ctx->GetU32(4));
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + (int)(224)));
        // Control returns through the dispatcher to the address in register 31, reloaded from
        // sp+32 along with the other saved registers.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}

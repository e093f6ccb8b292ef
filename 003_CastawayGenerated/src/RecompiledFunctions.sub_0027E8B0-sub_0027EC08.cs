/*
 * Six routines that run on an emulated register file (CpuContext) and a flat RAM byte array, each
 * starting with a RuntimeDispatcher entry check and ending by passing the return address held in
 * register 31 to RuntimeDispatcher.OnReturn. Register 29 works as the stack pointer: each routine
 * carves a frame, saves register 31 and any registers it must keep across calls, and restores them
 * on the way out. sub_0027E8B0 fills a 64-byte stack buffer from its second argument, then walks a
 * doubly linked list reached through its first argument. It moves the first node whose key
 * compares equal to the front of that list and calls through a function pointer held by that
 * node's object. The other five share one body: they read a small descriptor, take a call target
 * either straight from it or from an 8-byte table entry, shift an object pointer by signed 16-bit
 * offsets, and call the target through RuntimeDispatcher.CallIndirect.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in registers 4, 5 and 6, register 0 reads as zero, and a helper's result
    /// comes back in register 2. The 160-byte frame holds a 64-byte buffer at offsets 0..63, the
    /// saved register 31 at 64, and the saved 128-bit registers 20, 19, 18, 17 and 16 at 80, 96,
    /// 112, 128 and 144.
    /// </summary>
    public static unsafe void sub_0027E8B0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry, the routine returns before
        // touching the stack or any register.
        if (RuntimeDispatcher.CheckEntry(2615472, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(19));
        // The three arguments are copied into registers 18, 19 and 20, which are saved above and
        // restored at exit, so they outlive the helper calls that overwrite registers 2 to 6.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(17));
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU64(31));
        // Before each call, register 31 is loaded with the address execution resumes at, and the
        // final OnReturn reads the value saved on entry.
        ctx->SetU64(31, 2615520);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_0047CA6C(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(16, 63);
        // A zero result from the first helper skips all the remaining work, so nothing is called
        // and the routine only restores registers.
        if (!(ctx->GetU64(17) == ctx->GetU64(0)))
        {
            // The count is clamped so the copy stays inside the 64-byte buffer below the saved
            // register 31. For a result of 10, register 3 is 1 and the count stays 10, so 11 is
            // passed. For a result of 100, register 3 is 0, the count becomes 63 and 64 is passed.
            // The comparison is signed.
            ctx->SetU64(3, (ulong)(ctx->GetS64(17) < (long)(64L) ? 1 : 0));
            ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            if (ctx->GetU64(3) != 0)
            {
                ctx->SetU64(17, ctx->GetU64(2));
            }
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 2615560);
            ctx->SetS32(6, ctx->GetS32(17) + 1);
            sub_0047CD78(ctx, ram);
            // The byte at buffer offset 63 is forced to zero only when the count was clamped, so
            // the 64th byte written by the copy is replaced.
            if (ctx->GetU64(17) == ctx->GetU64(16))
            {
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 63, (byte)(ctx->GetU32(0)));
            }
            // Register 16 is derived from a fixed base. The second argument is compared with it
            // over 4 bytes, and later with a second value from the same base over 6 bytes.
            ctx->SetS32(2, 4980736);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(16, ctx->GetS32(2) + -40);
            ctx->SetS32(6, 4);
            ctx->SetU64(31, 2615592);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0047CBB0(ctx, ram);
            // sub_0047C954 is called with the buffer and the current register 16 when either
            // comparison returns zero. When both comparisons return nonzero the buffer is left as
            // copied.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, 4980736);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2615612);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_0047C954(ctx, ram);
                // All three branches end by loading the word at offset 140 of the first argument
                // into register 17. That word is the list header: head pointer at +0 and last node
                // at +4.
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 140));
            }
            else
            {
                ctx->SetS32(2, 4980736);
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetS32(16, ctx->GetS32(2) + 1504);
                ctx->SetS32(6, 6);
                ctx->SetU64(31, 2615640);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0047CBB0(ctx, ram);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 140));
                }
                else
                {
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 2615660);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_0047C954(ctx, ram);
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 140));
                }
            }
            // Each node holds its previous link at +0, its next link at +4, a key pointer at +8
            // that is compared with the buffer, and an object pointer at +12.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetU64(18, ctx->GetU64(29) + ctx->GetU64(0));
            // An empty list, meaning a zero head, ends the routine without any comparison or call.
            if (!(ctx->GetU64(16) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                while (true)
                {
                    ctx->SetU64(31, 2615688);
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_0047C808(ctx, ram);
                    // A zero result from sub_0047C808 counts as a match. Only the first matching
                    // node is used, because the loop exits right after the call.
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        // A node that is already the head needs no relinking, and its object
                        // pointer at +12 is taken directly.
                        if (ctx->GetU64(16) == ctx->GetU64(2))
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                            // The node's successor gets the node's predecessor as its previous
                            // link. If the node is the last one, the header's last pointer at +4
                            // moves back to the predecessor instead.
                            if (!(ctx->GetU64(16) == ctx->GetU64(2)))
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), (uint)(ctx->GetU32(2)));
                            }
                            else
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, (uint)(ctx->GetU32(2)));
                            }
                            // The predecessor's next link skips the node. This always has a
                            // predecessor to write, because the head case was handled above.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, (uint)(ctx->GetU32(2)));
                            // The node becomes the new head: it gets a zero previous link and the
                            // old head as its next link, the old head points back to it, and the
                            // header's head pointer is set to it.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), (uint)(ctx->GetU32(0)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, (uint)(ctx->GetU32(2)));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), (uint)(ctx->GetU32(16)));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), (uint)(ctx->GetU32(16)));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                        }
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        // The node's object holds a function pointer at +12. The call receives the
                        // object in register 4, the second argument in register 5 and the third in
                        // register 6, whatever the buffer processing did to those registers.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
                        uint target546 = (uint)(ctx->GetU32(2));
                        ctx->SetU64(31, 2615796);
                        ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                        RuntimeDispatcher.CallIndirect(target546, ctx, ram);
                        break;
                    }
                    else
                    {
                        // No match, so the walk moves along the next link at +4 and stops at a
                        // zero link. Unmatched nodes are never reordered.
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                    }
                    if (ctx->GetU64(16) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                }
            }
        }
        // The 128-bit registers and register 31 are reloaded from the same offsets they were saved
        // to, and the frame is released, so the caller sees registers 16 to 20 unchanged.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// A one-argument dispatcher whose argument points to a descriptor: a signed halfword
    /// adjustment at +0, a signed halfword index at +2, a signed halfword table offset or a direct
    /// target word at +4, and an object pointer at +8. The target's result in register 2 is left
    /// untouched for the caller. Register 5 is not written here, so the target receives it as
    /// passed in.
    /// </summary>
    public static unsafe void sub_0027EA28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2615848, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2)));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
        // The sign-extended index chooses the path. A halfword of 0x8000 or above is negative and
        // selects the direct target at +4.
        if (!(ctx->GetS64(7) < 0))
        {
            ctx->SetS32(2, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4)));
            // The table pointer is read from the object at the signed offset from +4. Index n
            // selects the 8-byte entry starting at table + 8*(n-1): for index 2 and table T,
            // register 3 is T+16, and the unaligned load pair covers T+8 through T+15.
            ctx->SetS32(3, (int)((uint)ctx->GetS32(7)) << 3);
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            // The left and right halves of the unaligned load and store move the 8-byte entry into
            // the stack at offsets 0..7 whatever its alignment. The entry's word at +4 is the
            // target, and its signed halfword at +0 is an extra adjustment.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
        }
        // The descriptor's halfword at +0 is always part of the adjustment. On the table path the
        // entry's halfword is added to it, on the direct path it is used alone.
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(6))));
        if (!(ctx->GetS64(7) < 0))
        {
            ctx->SetS32(2, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        uint target547 = (uint)(ctx->GetU32(3));
        ctx->SetU64(31, 2615952);
        // The adjusted object pointer, equal to the object plus the signed sum, is passed in
        // register 4 to the target.
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(target547, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same dispatch as sub_0027EA28, using registers 7, 8 and 9 for the descriptor, index and
    /// object. Registers 5 and 6 therefore reach the target exactly as passed in.
    /// </summary>
    public static unsafe void sub_0027EAA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2615968, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(8, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 2)));
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8));
        if (!(ctx->GetS64(8) < 0))
        {
            ctx->SetS32(2, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 4)));
            ctx->SetS32(3, (int)((uint)ctx->GetS32(8)) << 3);
            ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4));
        }
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(7))));
        if (!(ctx->GetS64(8) < 0))
        {
            ctx->SetS32(2, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        uint target548 = (uint)(ctx->GetU32(3));
        ctx->SetU64(31, 2616072);
        ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(target548, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same dispatch as sub_0027EA28, with the same registers, so register 5 reaches the target as
    /// passed in. Only the entry check and return-address constants differ.
    /// </summary>
    public static unsafe void sub_0027EB18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2616088, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2)));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
        if (!(ctx->GetS64(7) < 0))
        {
            ctx->SetS32(2, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4)));
            ctx->SetS32(3, (int)((uint)ctx->GetS32(7)) << 3);
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
        }
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(6))));
        if (!(ctx->GetS64(7) < 0))
        {
            ctx->SetS32(2, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        uint target549 = (uint)(ctx->GetU32(3));
        ctx->SetU64(31, 2616192);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(target549, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same dispatch as sub_0027EA28, but the descriptor is held in register 5 and the index and
    /// object in registers 6 and 7. The target therefore sees the descriptor pointer in register 5
    /// rather than the caller's value.
    /// </summary>
    public static unsafe void sub_0027EB90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2616208, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(6, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2)));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
        if (!(ctx->GetS64(6) < 0))
        {
            ctx->SetS32(2, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4)));
            ctx->SetS32(3, (int)((uint)ctx->GetS32(6)) << 3);
            ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
        }
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5))));
        if (!(ctx->GetS64(6) < 0))
        {
            ctx->SetS32(2, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        uint target550 = (uint)(ctx->GetU32(3));
        ctx->SetU64(31, 2616312);
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(target550, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same dispatch as sub_0027EA28, with the same registers, so register 5 reaches the target as
    /// passed in. Only the entry check and return-address constants differ.
    /// </summary>
    public static unsafe void sub_0027EC08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2616328, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2)));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
        if (!(ctx->GetS64(7) < 0))
        {
            ctx->SetS32(2, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4)));
            ctx->SetS32(3, (int)((uint)ctx->GetS32(7)) << 3);
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
        }
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(6))));
        if (!(ctx->GetS64(7) < 0))
        {
            ctx->SetS32(2, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        uint target551 = (uint)(ctx->GetU32(3));
        ctx->SetU64(31, 2616432);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(target551, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

/*
 * These routines run PS2 MIPS code on a CpuContext register file and the ram byte array, and they
 * keep the guest conventions. Register 29 is the stack pointer, 31 the return address, 4 upward
 * carry arguments and 2 the result; 16 to 22 are saved in a frame on entry, and register 0 reads
 * as zero, so adding it is a plain copy. sub_00485E58 and sub_00485EF0 append a record to the tail
 * of a singly linked list, sub_00485FC0 unlinks a record from an owner's list, and sub_00486058
 * pops the first record from a chain. sub_00486278 loops forever, popping records and handing each
 * to sub_004860B0, which calls the record's function pointer and passes the results on to
 * sub_00485178 or sub_00482920, retrying until they return nonzero. Every list change sits between
 * calls to sub_004894F0 and sub_00489540.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Stores register 5 in the first word of the record in register 4, zeroes words 4 to 20, and
    /// appends the record to the list whose head word is at 0x005B2200+40, with each next link at
    /// offset 20.
    /// </summary>
    public static void sub_00485E58(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry reports true for this entry address, none of the body
        // runs; every function here starts the same way.
        if (RuntimeDispatcher.CheckEntry(0x00485E58u, ctx, ram)) return;
        // A 48-byte frame holds s1, s0 and the return address at offsets 16, 0 and 32, and they
        // are read back from the same slots before the final call.
        ctx->SetS32(29, (ctx->GetS32(29) + -48));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(17));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU64(16));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetU64(31));
        // Register 31 gets the guest return address just as a MIPS call would set it; the same
        // step comes before each direct call below.
        ctx->SetU64(31, 0x00485E74);
        // Arguments are moved into s-registers before the call, because argument registers are not
        // preserved across calls in the MIPS convention.
        ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
        sub_004894F0(ctx, ram);
        // Builds 0x005B2200 in two steps (0x005B0000 + 0x2200); the word at offset 40 from it is
        // the list head.
        ctx->SetS32(3, 0x005B0000);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 0u), ctx->GetU32(16));
        ctx->SetS32(3, (ctx->GetS32(3) + 0x00002200));
        // Zeroing words 4 to 20 includes the link at 20, so the record is a valid tail once
        // linked.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 4u), ctx->GetU32(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 40u)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 8u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 12u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 16u), ctx->GetU32(0));
        // An empty list (head word 0) makes the new record the head and skips the walk.
        bool branch = ((ctx->GetU64(2) != (ctx->GetU64(0))));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 20u), ctx->GetU32(0));
        if (!branch)
        {
            const int delay_slot_taken = 1;
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 40u), ctx->GetU32(17));
            if (delay_slot_taken != 0)
                goto L_00485F28;
        }
        // Walks the links at offset 20 until a record whose link is 0, and register 4 ends on that
        // tail. Example: head A with A.next = B and B.next = 0 stops with r4 = B, then writes
        // B.next = new.
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 20u)));
        if ((ctx->GetU64(3) != (ctx->GetU64(0))))
        {
            do
            {
                ctx->SetU64(4, (ctx->GetU64(3) + ctx->GetU64(0)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 20u)));
                ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
            } while ((((ctx->GetU64(2) == (ctx->GetU64(0))) == false)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 20u), ctx->GetU32(17));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 20u), ctx->GetU32(17));
        }

        // The saved registers and frame are restored before sub_00489540 runs, so it is entered as
        // a tail call with the caller's return address; no OnReturn follows here.
        L_00485F28:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0u)));
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        sub_00489540(ctx, ram);
    }

    /// <summary>
    /// Fills the record in register 4 from arguments 5 to 10 and appends it to the list whose head
    /// word is at offset 8 of the owner passed in register 10, with each next link at offset 56.
    /// </summary>
    public static void sub_00485EF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00485EF0u, ctx, ram)) return;
        // A 128-byte frame holds s0 to s6 and the return address in 16-byte steps from offset 0 to
        // 112.
        ctx->SetS32(29, (ctx->GetS32(29) + -128));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetU64(22));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetU64(21));
        ctx->SetU64(22, (ctx->GetU64(10) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetU64(20));
        ctx->SetU64(21, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetU64(19));
        ctx->SetU64(20, (ctx->GetU64(9) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetU64(18));
        ctx->SetU64(19, (ctx->GetU64(8) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(17));
        ctx->SetU64(18, (ctx->GetU64(7) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU64(16));
        ctx->SetU64(17, (ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetU64(31));
        ctx->SetU64(31, 0x00485F34);
        ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
        sub_004894F0(ctx, ram);
        // Clears the link at 56 and the word at 60 before linking, so the record ends the list;
        // word 12 is not touched, and word 64 keeps the owner pointer.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21) + 60u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21) + 56u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21) + 0u), ctx->GetU32(16));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(22) + 8u)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21) + 4u), ctx->GetU32(17));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21) + 8u), ctx->GetU32(18));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21) + 16u), ctx->GetU32(19));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21) + 20u), ctx->GetU32(20));
        bool branch = ((ctx->GetU64(2) != (ctx->GetU64(0))));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21) + 64u), ctx->GetU32(22));
        // With an empty owner list the record becomes the head at owner+8.
        if (!branch)
        {
            const int delay_slot_taken = 1;
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(22) + 8u), ctx->GetU32(21));
            if (delay_slot_taken != 0)
                goto L_00486018;
        }
        // The same tail walk as above, with the link at offset 56; the found tail's link is set to
        // the new record.
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 56u)));
        if ((ctx->GetU64(3) != (ctx->GetU64(0))))
        {
            do
            {
                ctx->SetU64(4, (ctx->GetU64(3) + ctx->GetU64(0)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 56u)));
                ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
            } while ((((ctx->GetU64(2) == (ctx->GetU64(0))) == false)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 56u), ctx->GetU32(21));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 56u), ctx->GetU32(21));
        }

        // As in the first function, this restores the frame first and ends with a tail call to
        // sub_00489540.
        L_00486018:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 112u)));
        ctx->SetU64(22, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 96u)));
        ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 80u)));
        ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0u)));
        ctx->SetS32(29, (ctx->GetS32(29) + 128));
        sub_00489540(ctx, ram);
    }

    /// <summary>
    /// Removes the record in register 4 from the list of the owner in register 5 (head at owner+8,
    /// link at 56). Register 2 returns the record itself when it was the head, its predecessor when
    /// it is found further on, and 0 when the list is empty or the record is absent.
    /// </summary>
    public static void sub_00485FC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00485FC0u, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -64));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetU64(18));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(17));
        ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU64(16));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetU64(31));
        ctx->SetU64(31, 0x00485FE0);
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        sub_004894F0(ctx, ram);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 8u)));
        // On a head match, the head word takes the record's link, and s0, still equal to the
        // record, becomes the result.
        if ((ctx->GetU64(16) == (ctx->GetU64(17))))
        {
            const int delay_slot_taken = 1;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 56u)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 8u), ctx->GetU32(2));
            if (delay_slot_taken != 0)
                goto L_00486058;
        }
        // An empty list leaves s0 = 0, so nothing is written and the result is 0.
        if ((ctx->GetU64(16) != (ctx->GetU64(0))))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 56u)));
            // When the second record matches, s0 is the head, and its link is rewritten.
            if ((ctx->GetU64(3) == (ctx->GetU64(17))))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 56u)));
            }
            else
            {
                bool branch;
                // s0 is the current record and register 3 its link; a null s0 exits with result 0.
                // Example: for H -> A -> R, removing R stops with s0 = A, then A.next gets R.next.
                do
                {
                    ctx->SetU64(16, (ctx->GetU64(3) + ctx->GetU64(0)));
                    if ((ctx->GetU64(16) == (ctx->GetU64(0))))
                        goto L_00486058;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 56u)));
                    branch = ((ctx->GetU64(2) != (ctx->GetU64(17))));
                    ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                } while ((branch));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 56u)));
            }
            // The removed record's own link is left unchanged.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 56u), ctx->GetU32(2));
        }
        // This label is only a jump target inside this function and does not call sub_00486058.
        // Register 2 is set from s0 after sub_00489540, so that call's result never reaches the
        // caller.
        L_00486058: ;
        ctx->SetU64(31, 0x00486038);
        sub_00489540(ctx, ram);
        ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0u)));
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Pops the first record from the chain whose head word is at offset 12 of the structure in
    /// register 4, with links at offset 60, and returns it in register 2, or 0 when the chain is
    /// empty. Word 4 of the structure becomes 1 after a pop and 0 when nothing was there.
    /// </summary>
    public static void sub_00486058(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00486058u, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -48));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU64(16));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(17));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetU64(31));
        ctx->SetU64(31, 0x00486070);
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        sub_004894F0(ctx, ram);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12u)));
        if ((ctx->GetU64(17) != (ctx->GetU64(0))))
        {
            // The successor is read here so that it can replace the head word.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 60u)));
        }
        else
        {
            const int delay_slot_taken = 1;
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 4u), ctx->GetU32(0));
            if (delay_slot_taken != 0)
                goto L_00486098;
        }
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 4u), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 12u), ctx->GetU32(3));
        L_00486098: ;
        ctx->SetU64(31, 0x00486098);
        sub_00489540(ctx, ram);
        // The result is s1, the popped record, taken before s1 is restored from the frame.
        ctx->SetU64(2, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0u)));
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Handles one popped record. It calls the record's function pointer, passes buffers to
    /// sub_00485340, gets a descriptor from sub_004856B0 or sub_00485680, and then hands it to
    /// sub_00485178 or sub_00482920.
    /// </summary>
    public static void sub_004860B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004860B0u, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -128));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetU64(20));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetU64(18));
        // s4 holds the length that goes with the buffer returned by the indirect call. It stays 0
        // when that call returns 0, which skips the second sub_00485340 call and the first stack
        // entry below.
        ctx->SetU64(20, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetU64(17));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetU64(31));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetU64(19));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetU64(16));
        // The call target is record word 4, with arguments from words 36, 8 and 12; its result is
        // kept in s2.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4u)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 36u)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8u)));
        uint target = ctx->GetU32(2);
        ctx->SetU64(31, 0x004860E8);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12u)));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetU64(18, (ctx->GetU64(2) + ctx->GetU64(0)));
        if ((ctx->GetU64(18) != (ctx->GetU64(0))))
        {
            ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 44u)));
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12u)));
        // The test is signed, so a count at word 12 of 0 or less skips the call; for example, 64
        // calls sub_00485340 with word 8 and 64.
        if ((ctx->GetS64(5) > (0)))
        {
            ctx->SetU64(31, 0x00486108);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8u)));
            sub_00485340(ctx, ram);
        }
        // The condition is taken before register 4 is overwritten with s2; s4 <= 0 skips the call
        // for the returned buffer.
        bool branch = ((ctx->GetS64(20) <= (0)));
        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
        if ((branch == false))
        {
            ctx->SetU64(31, 0x00486118);
            ctx->SetU64(5, (ctx->GetU64(20) + ctx->GetU64(0)));
            sub_00485340(ctx, ram);
        }
        ctx->SetU64(31, 0x00486120);
        sub_004894F0(ctx, ram);
        // Word 52 gives a selector (bit 2, mask 4) and, in its upper 16 bits shifted down, the
        // second argument. Example: 0x00030004 has bit 2 set, so sub_004856B0 gets 3.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 52u)));
        ctx->SetU64(2, (ctx->GetU64(5) & 0x00000004ul));
        var branch_4 = ((ctx->GetU64(2) != (ctx->GetU64(0))));
        ctx->SetS32(5, (int)(ctx->GetU32(5) >> 16));
        if ((branch_4))
        {
            const int delay_slot_taken = 1;
            // Both choices get 0x005B2200, the same block whose offset-40 word heads the first
            // function's list, and the result goes to s0.
            ctx->SetS32(4, 0x005B0000);
            ctx->SetU64(31, 0x0048613C);
            ctx->SetS32(4, (ctx->GetS32(4) + 0x00002200));
            sub_004856B0(ctx, ram);
            ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
            if (delay_slot_taken != 0)
                goto L_00486178;
        }
        ctx->SetS32(4, 0x005B0000);
        ctx->SetU64(31, 0x00486150);
        ctx->SetS32(4, (ctx->GetS32(4) + 0x00002200));
        sub_00485680(ctx, ram);
        ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
        L_00486178: ;
        ctx->SetU64(31, 0x0048615C);
        sub_00489540(ctx, ram);
        // Sets descriptor word 32 to int.MinValue | 0xA = 0x8000000A and copies record word 28
        // into descriptor word 28.
        ctx->SetS32(3, int.MinValue);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 28u)));
        ctx->SetU64(3, (ctx->GetU64(3) | 0x0000000Aul));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 32u), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 28u), ctx->GetU32(4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 48u)));
        // A nonzero record word 48 picks the sub_00485178 path; zero clears descriptor word 24 and
        // picks the array path.
        if ((ctx->GetU64(2) == (ctx->GetU64(0))))
        {
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 24u), ctx->GetU32(0));
        }
        else
        {
            // sub_00485178 gets registers 4 = 0x80000008, 5 = descriptor, 6 = 0x40, 7 = s2, 8 =
            // record word 40 and 9 = s4, and is called again while it returns 0. The return
            // address and s4 are reloaded before joining the common exit.
            do
            {
                ctx->SetS32(4, int.MinValue);
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 40u)));
                ctx->SetU64(4, (ctx->GetU64(4) | 0x00000008ul));
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetS32(6, 0x00000040);
                ctx->SetU64(7, (ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x004861A0);
                ctx->SetU64(9, (ctx->GetU64(20) + ctx->GetU64(0)));
                sub_00485178(ctx, ram);
                branch = ((ctx->GetU64(2) == (ctx->GetU64(0))));
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 112u)));
            } while ((branch));
            const int delay_slot_taken = 1;
            ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 96u)));
            if (delay_slot_taken != 0)
                goto L_0048627C;
        }
        // On the array path, s3 counts 16-byte entries built at the bottom of the frame, each laid
        // out as pointer, word, size, 0.
        ctx->SetU64(19, (ctx->GetU64(0) + ctx->GetU64(0)));
        branch = ((ctx->GetS64(20) <= (0)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 16u), ctx->GetU32(0));
        // When a returned buffer exists, entry 0 is s2, record word 40, s4, 0, and the count
        // becomes 1.
        if ((branch == false))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 40u)));
            ctx->SetS32(19, 1);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU32(18));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4u), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8u), ctx->GetU32(20));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 12u), ctx->GetU32(0));
        }
        // The next entry sits at count*16, so 0 or 16, and holds s0, record word 32, 64 and 0. The
        // count ends at 1 or 2, so at most 32 bytes are used, below the saved s0 at offset 32.
        ctx->SetS32(5, (int)(ctx->GetU32(19) << 4));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 32u)));
        ctx->SetS32(3, (ctx->GetS32(29) + ctx->GetS32(5)));
        ctx->SetS32(2, (ctx->GetS32(29) + 4));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 0u), ctx->GetU32(16));
        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(5)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 0u), ctx->GetU32(4));
        ctx->SetS32(3, (ctx->GetS32(29) + 8));
        ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(5)));
        ctx->SetS32(4, 64);
        ctx->SetS32(2, (ctx->GetS32(29) + 12));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 0u), ctx->GetU32(4));
        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(5)));
        ctx->SetS32(19, (ctx->GetS32(19) + 1));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 0u), ctx->GetU32(0));
        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
        // Calls sub_00482920 with the array address and the entry count until it returns nonzero.
        for (; ; )
        {
            ctx->SetU64(31, 0x00486220);
            ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
            sub_00482920(ctx, ram);
            branch = ((ctx->GetU64(2) != (ctx->GetU64(0))));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 112u)));
            if ((branch))
                goto L_0048625C;
            // After a zero result, this counts register 3 down from 0x100000 to -1, which is
            // 0x100001 decrements, before the next try.
            ctx->SetS32(3, 0x00100000);
            ctx->SetS32(4, -1);
            do
            {
                ctx->SetS32(3, (ctx->GetS32(3) + -1));
            } while ((((ctx->GetU64(3) == (ctx->GetU64(4))) == false)));
            if ((((ctx->GetU64(2) == (ctx->GetU64(0))) == false)))
                break;
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 112u)));
        // The sub_00485178 path has already restored s4 and joins at the next label.
        L_0048625C: ;
        ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 96u)));
        L_0048627C: ;
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 80u)));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetS32(29, (ctx->GetS32(29) + 128));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Loops without end. It pops records from the structure in register 4 through sub_00486058,
    /// passes each nonzero record to sub_004860B0, and calls sub_00482480 whenever the pop returns
    /// 0.
    /// </summary>
    public static void sub_00486278(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00486278u, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -32));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU64(16));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(31));
        // Entry jumps straight into the loop, skipping the processing call.
        const int delay_slot_taken = 1;
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        if (delay_slot_taken != 0)
            goto L_00486288;

        // Reached only with register 4 holding the record just popped.
        L_00486280: ;
        ctx->SetU64(31, 0x00486298);
        sub_004860B0(ctx, ram);

        L_00486288: ;
        // The loop has no break or return, so the frame saved above is never restored here.
        for (; ; )
        {
            ctx->SetU64(31, 0x004862A0);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00486058(ctx, ram);
            bool branch = ((ctx->GetU64(2) != (ctx->GetU64(0))));
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            if ((branch))
                goto L_00486280;
            ctx->SetU64(31, 0x004862B0);
            sub_00482480(ctx, ram);
        }
    }
}

/*
 * Five routines work on linked records in emulated PS2 memory through a CpuContext whose registers
 * follow MIPS use. Registers 4 and 5 carry arguments, register 2 carries the result, register 29
 * is the stack pointer and register 31 the return address. Registers 16 to 20 are saved on entry
 * and restored before RuntimeDispatcher.OnReturn. Records are chained through their word at offset
 * 4 until it is zero, and list headers keep a first pointer at offset 0. Two routines find a
 * record by its offset-8 word and move it to the front, one moves matching records to a second
 * list, one unlinks a record and runs per-record handlers, and one calls a routine per record.
 */
namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes a record in register 4 and flags in register 5. It stores a fixed address at the
    /// record's offset 28 and unlinks the record when its offset-0 word is nonzero. It then calls a
    /// table entry with argument 3 for each node of a chain and passes a lazily filled global word
    /// with the record's offset-12 address to sub_002807D8. Last, it calls sub_003C0480 on the
    /// record when bit 0 of the flags is set.
    /// </summary>
    public static unsafe void sub_0027A620(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the body is skipped and nothing below runs.
        if (RuntimeDispatcher.CheckEntry(0x0027A620, ctx, ram)) return;
        // Reserves 96 bytes: registers 17, 16, 18, 19 and 20 go to 16-byte slots at 64, 80, 48, 32
        // and 16, so all 128 bits are kept, and the return address goes at 0.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetS32(2, unchecked(4980736));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        // Register 2 becomes 4980736 + 21976 = 5002712, the word written into the record's offset
        // 28 below.
        ctx->SetS32(2, ctx->GetS32(2) + 21976);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        // Register 17 keeps the record pointer for the whole routine; adding register 0, which
        // reads as zero under MIPS convention, makes this a plain copy.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 28, ctx->GetU32(2));
        // The offset-0 word decides whether to unlink. Offset 8 is loaded before the test, so when
        // offset 0 is zero the chain walk starts from the offset-8 word.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
        var b_3_0 = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8)));
        if (!b_3_0)
        {
            // Unlink: the record named at offset 4 takes the offset-8 value into its own offset 4,
            // and the record named at offset 8 takes the offset-4 value into its offset 0. The
            // walk then starts from the record's offset-0 word.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(6));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(2));
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0)));
        }
        // Only bit 0 of the second argument is kept, in saved register 20, so it survives the
        // calls made before it is tested.
        ctx->SetU64(20, ctx->GetU64(5) & 1UL);
        // Register 18 holds a base address; the word at base + 12096 is the shared slot that is
        // filled and passed on after the loop.
        ctx->SetS32(18, unchecked(4784128));
        // Register 19 holds the address of the record's offset 12, later the second argument of
        // sub_002807D8.
        ctx->SetS32(19, ctx->GetS32(17) + 12);
        // Walks the chain from register 6. Each node's offset-4 successor is saved in register 16
        // before the handler call, so the walk continues from that saved value whatever the
        // handler does.
        for (;;)
        {
            var b_23 = (ctx->GetU64(6) == ctx->GetU64(0));
            ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4)));
            if (!b_23)
            {
                // Offset 36 of the node points to a table. The signed halfword at table offset 8
                // is added to the node address to form the first argument, and the word at table
                // offset 12 is the call target. Example: node 4096 with halfword -8 passes 4088.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 36)));
                ctx->SetS32(5, 3);
                ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8)));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12)));
                var __fptr_27 = ctx->GetU32(3);
                // Register 31 gets a return address before each call, here and in every call these
                // routines make.
                ctx->SetU64(31, unchecked(2598560));
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(__fptr_27, ctx, ram);
            }
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            var b_45 = !(ctx->GetU64(6) == ctx->GetU64(0));
            // The shared slot is re-read on each pass, and only the value from the last pass is
            // tested after the loop.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12096)));
            if (!b_45) break;
        }
        var b_52 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12096)));
        // A zero slot is filled: sub_003C03B0 is called with 16, its result is passed to
        // sub_00280568, and that result is stored in the slot. The slot is then reloaded into
        // register 4.
        if (!b_52)
        {
            ctx->SetU64(31, unchecked(2598588));
            ctx->SetS32(4, unchecked(16));
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, unchecked(2598596));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00280568(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12096, ctx->GetU32(2));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12096)));
        }
        ctx->SetU64(31, unchecked(2598612));
        // sub_002807D8 gets the slot word in register 4 and the record's offset-12 address in
        // register 5.
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        sub_002807D8(ctx, ram);
        var b_96 = (ctx->GetU64(20) == ctx->GetU64(0));
        // Register 16 is restored before the flag test so both paths end with the caller's value;
        // the flagged path reloads it after its call.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        // With bit 0 set, the record itself is passed to sub_003C0480 as the last step.
        if (!b_96)
        {
            ctx->SetU64(31, unchecked(2598628));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        // Frees the 96-byte frame and resumes at the return address loaded from the stack.
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Searches the list whose header is in register 4: first node at header offset 0, last at
    /// offset 4, nodes linked by offset 0 (previous) and offset 4 (next). A node matches when its
    /// offset-8 word equals register 5, or when sub_0047C808 on that word and register 5 returns
    /// zero. A hit moves to the front and is returned in register 2; a miss returns zero.
    /// </summary>
    public static unsafe void sub_0027A718(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0027A718, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        // The key goes to register 17 and the header to register 18, saved registers, so both
        // survive the sub_0047C808 calls.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
        var found = false;
        for (;;)
        {
            // Register 2 takes the node value before the end test, so running off the list returns
            // zero.
            var b_0 = (ctx->GetU64(16) == ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            if (b_0) break;
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8)));
            // An equal word matches without a call; otherwise sub_0047C808 gets the node's word
            // and the key, and a zero result counts as a match.
            if ((ctx->GetU64(4) == ctx->GetU64(17)))
            {
                found = true;
                break;
            }
            ctx->SetU64(31, unchecked(2598740));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0047C808(ctx, ram);
            if ((ctx->GetU64(2) == ctx->GetU64(0)))
            {
                found = true;
                break;
            }
            // Advances through the offset-4 link to the next node.
            ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
        }
        if (found)
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
            // A hit that is already first is returned in register 2 without relinking.
            var b_58 = (ctx->GetU64(16) == ctx->GetU64(2));
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            if (!b_58)
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4)));
                // A last-node hit moves the header's last pointer back to its predecessor;
                // otherwise the successor's offset-0 link takes the predecessor.
                if ((ctx->GetU64(16) == ctx->GetU64(2)))
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(2));
                }
                else
                {
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(2));
                }
                // The hit is not first, so its predecessor is nonzero and its offset-4 link can
                // take the hit's successor directly.
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(2));
                // Relinks the hit at the head: its previous link is zeroed, its next becomes the
                // old first, the old first points back to it, and the header's first becomes the
                // hit. Example: A,B,C with hit C ends as C,A,B with last pointer B.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, unchecked(0));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0, ctx->GetU32(16));
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            }
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes a header in register 4 and a value in register 5. Every node of the header's list
    /// (first at offset 0, last at offset 4) whose offset-24 word equals the value is moved to the
    /// front of a second list whose first pointer is at header offset 8, and its fields are
    /// cleared. Register 2 returns 1 when at least one node moved, else 0.
    /// </summary>
    public static unsafe void sub_0027A7C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0027A7C8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        var b_3_0 = (ctx->GetU64(3) == ctx->GetU64(0));
        // Register 4 holds the result and starts at 0. It is set to 1 after each move, after the
        // uses of register 4 for linking and for the call.
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        if (!b_3_0)
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 24)));
            for (;;)
            {
                var b_21 = !(ctx->GetU64(2) == ctx->GetU64(18));
                // The successor is read into register 17 before any unlinking, so the walk goes on
                // after the node's links are cleared.
                ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4)));
                if (!b_21)
                {
                    // Unlink: a nonzero predecessor takes the successor into its offset 4, and a
                    // nonzero successor takes the predecessor into its offset 0.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0)));
                    var b_36_0 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    if (b_36_0)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(17));
                    }
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4)));
                    var b_46 = (ctx->GetU64(4) == ctx->GetU64(0));
                    if (b_46)
                    {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    }
                    else
                    {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0, ctx->GetU32(2));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    }
                    // Header pointers move past the node when it sits at either end; a one-node
                    // list leaves both first and last zero. The node's offset 0 is zeroed on every
                    // path.
                    var b_62_0 = (ctx->GetU64(2) == ctx->GetU64(3));
                    if (!b_62_0)
                    {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
                    }
                    else
                    {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetU32(2));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
                    }
                    var b_71_0 = (ctx->GetU64(2) == ctx->GetU64(3));
                    if (!b_71_0)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, unchecked(0));
                    }
                    else
                    {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, unchecked(0));
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, unchecked(0));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8)));
                    // Push-front onto the second list: an empty list just takes the node as first.
                    // Otherwise the node's offset 4 points to the old first, the old first's
                    // offset 0 points back, and the node becomes first.
                    var b_85 = (ctx->GetU64(2) == ctx->GetU64(0));
                    if (b_85)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
                    }
                    else
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(2));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0, ctx->GetU32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
                    }
                    // The header's offset 8 now yields the moved node. A nonzero offset 28 names
                    // an object whose table pointer at offset 1256 supplies the adjust-and-call
                    // entry with argument 3, after which offset 28 is zeroed.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8)));
                    ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28)));
                    var b_100 = (ctx->GetU64(6) == ctx->GetU64(0));
                    ctx->SetS32(5, 3);
                    if (!b_100)
                    {
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 1256)));
                        ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8)));
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12)));
                        var __fptr_110 = ctx->GetU32(3);
                        ctx->SetU64(31, unchecked(2599056));
                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(__fptr_110, ctx, ram);
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28, unchecked(0));
                    }
                    // Offsets 12, 16, 20, 8 and 24 of the moved node are cleared, each re-reading
                    // the node through header offset 8.
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8)));
                    ctx->SetS32(4, unchecked(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12, unchecked(0));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16, unchecked(0));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 20, unchecked(0));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, unchecked(0));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 24, unchecked(0));
                }
                // Continues with the successor saved earlier; a zero successor ends the walk.
                ctx->SetU64(3, ctx->GetU64(17) + ctx->GetU64(0));
                if ((ctx->GetU64(3) == ctx->GetU64(0))) break;
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 24)));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        // The result is copied from register 4 into register 2.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same search and move-to-front as sub_0027A718, but register 2 returns 1 when a node matched
    /// and 0 when the list ran out, instead of the node itself.
    /// </summary>
    public static unsafe void sub_0027A8F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0027A8F0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
        var found = false;
        for (;;)
        {
            var b_0 = (ctx->GetU64(16) == ctx->GetU64(0));
            // Unsigned 0 < node is 1 exactly when the node pointer is nonzero, so the end of the
            // list yields 0.
            ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(16) ? 1UL : 0UL);
            if (b_0) break;
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8)));
            if ((ctx->GetU64(4) == ctx->GetU64(17)))
            {
                found = true;
                break;
            }
            ctx->SetU64(31, unchecked(2599212));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0047C808(ctx, ram);
            if ((ctx->GetU64(2) == ctx->GetU64(0)))
            {
                found = true;
                break;
            }
            ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
        }
        if (found)
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
            var b_58 = (ctx->GetU64(16) == ctx->GetU64(2));
            // A hit that is already first returns 1 with no relinking.
            ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(16) ? 1UL : 0UL);
            if (!b_58)
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4)));
                if ((ctx->GetU64(16) == ctx->GetU64(2)))
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(2));
                }
                else
                {
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(2));
                }
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, unchecked(0));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0, ctx->GetU32(16));
                // The hit pointer is nonzero, so the result is 1.
                ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(16) ? 1UL : 0UL);
            }
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_0033D0E0 once for each node of the list whose first node is the word at register
    /// 4, passing the node's offset-28 word. An empty list makes no call.
    /// </summary>
    public static unsafe void sub_0027A9A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0027A9A0, ctx, ram)) return;
        // A 32-byte frame saves only the return address at 0 and register 16 at 16, the one saved
        // register used.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
        var b_3_0 = (ctx->GetU64(16) == ctx->GetU64(0));
        if (b_3_0)
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        }
        else
        {
            for (;;)
            {
                ctx->SetU64(31, unchecked(2599360));
                // The offset-4 successor is read after the call returns, so any change the call
                // makes to that link steers the walk.
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28)));
                sub_0033D0E0(ctx, ram);
                ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)));
                if ((ctx->GetU64(16) == ctx->GetU64(0))) break;
            }
            // Register 16 is restored on both paths before the return address is reloaded.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

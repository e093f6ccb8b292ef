/*
 * Routines that run guest code against a CpuContext and guest RAM. In this code, register 29 is
 * the stack pointer, register 31 holds the return address, registers 4 to 7 carry arguments,
 * register 2 carries results, and register 0 is read as zero, so "x + reg0" just copies x.
 * sub_00362C48 is the largest routine: it loads values from a linked list into a 96-slot array on
 * its stack, runs one of several follow-up steps chosen by global words, and then releases every
 * slot. sub_00362EF0 wraps it with optional calls before and after, and sub_00362F58 forwards to
 * sub_00362E88. Several routines read the same global words at fixed offsets below 5439488. Each
 * routine saves register 31 and the saved registers it uses on its own frame, restores them before
 * leaving, and hands register 31 to RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes one argument in register 4, kept in register 20 for the follow-up calls. Walks a
    /// linked list whose head pointer is read from a global word and stores each node's first word
    /// into the next array slot. When a slot is overwritten, sub_00399D88 is called on the value
    /// stored and sub_00399D98 on the value replaced. When sub_00399D98 returns zero in register 2,
    /// sub_00399DA8 is called with that same value.
    /// </summary>
    public static unsafe void sub_00362C48(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry, the routine returns without
        // touching the stack or any registers.
        if (RuntimeDispatcher.CheckEntry(0x00362C48u, ctx, ram)) return;
        // Opens a 544-byte frame. Bytes 0 to 383 hold the slot array, 384 holds the current node
        // pointer, 400 holds a temporary value, 416 holds the saved return address, and 432 to 543
        // hold saved vector registers.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -544));
        ctx->SetS32(3, (int)(95));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 464u), ctx->GetVec(20));
        ctx->SetU64(2, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 448u), ctx->GetVec(21));
        ctx->SetU64(20, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 432u), ctx->GetVec(22));
        ctx->SetS32(21, (int)(ctx->GetS32(29) + 384));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 528u), ctx->GetVec(16));
        // Register 22 keeps the 4849664 base for the global words used after the list walk.
        ctx->SetS32(22, (int)(4849664));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 512u), ctx->GetVec(17));
        // Register 3 counts down from 95 and the loop stops when it reaches this -1. That gives 96
        // stores of 4 bytes, which zeroes sp..sp+383, exactly up to register 21 (sp+384).
        ctx->SetS32(4, (int)(-1));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 496u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 480u), ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 416u), ctx->GetU64(31));
        bool clearing;
        do
        {
            // The decrement runs before the comparison, so the last store happens on the pass that
            // takes register 3 from 0 to -1.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + -1));
            clearing = ctx->GetU64(3) != ctx->GetU64(4);
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 4));
        } while (clearing);
        ctx->SetS32(2, (int)(5439488));
        ctx->SetU64(19, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        // Adding 4294940992u wraps around 32 bits, so this reads the word 26304 bytes below
        // 5439488. That word is a pointer whose target holds the first list node.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294940992u))));
        // Register 17 is the index of the next array slot and starts at 0.
        ctx->SetU64(17, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 400u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 384u), ctx->GetU32(2));
        // An empty list skips straight to the follow-up steps, leaving every slot zero.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            // Register 18 is the address of the temporary at sp+400, used below to spot a slot
            // address that coincides with it.
            ctx->SetS32(18, (int)(ctx->GetS32(29) + 400));
            do
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 384u))));
                // Register 16 takes the current index and register 17 advances it. For example,
                // index 3 becomes slot address sp+12.
                ctx->SetU64(16, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetS32(17, (int)(ctx->GetS32(16) + 1));
                // The node's first word is kept in the stack temporary rather than in a register,
                // because the calls below may change registers 2 to 7.
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 400u), ctx->GetU32(4));
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    ctx->SetU64(31, 3550440ul);
                    sub_00399D88(ctx, ram);
                }
                ctx->SetS32(2, (int)(ctx->GetU32(16) << 2));
                ctx->SetS32(16, (int)(ctx->GetS32(2) + ctx->GetS32(19)));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 400u))));
                // The slot update is skipped only when the slot address equals sp+400, which is
                // index 100.
                if (ctx->GetU64(18) != ctx->GetU64(16))
                {
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    // An empty slot needs no release call, so only the new value is reloaded.
                    if (ctx->GetU64(4) == ctx->GetU64(0))
                    {
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 400u))));
                    }
                    else
                    {
                        ctx->SetU64(31, 3550476ul);
                        sub_00399D98(ctx, ram);
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 400u))));
                        // A zero result from sub_00399D98 triggers sub_00399DA8 on the old slot
                        // value, which is read again from memory because the call may have changed
                        // register 4.
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetU64(31, 3550492ul);
                            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                            sub_00399DA8(ctx, ram);
                            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 400u))));
                        }
                    }
                    // The slot now holds the node's value, and a nonzero value is passed to
                    // sub_00399D88 for the slot's own copy.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(4));
                    if (ctx->GetU64(4) != ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 3550512ul);
                        sub_00399D88(ctx, ram);
                    }
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 400u))));
                }
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 384u))));
                // The temporary's own copy is dropped the same way as a slot's old value, so each
                // node's value goes through sub_00399D88 twice and sub_00399D98 once.
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    ctx->SetU64(31, 3550532ul);
                    sub_00399D98(ctx, ram);
                    // The result is captured before register 2 is reloaded with the node pointer.
                    bool released = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 384u))));
                    if (released)
                    {
                        ctx->SetU64(31, 3550548ul);
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 400u))));
                        sub_00399DA8(ctx, ram);
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 384u))));
                    }
                }
                // The word at offset 4 of the node is the next-node pointer. Clearing the
                // temporary and storing the next pointer prepares the next pass, and a zero next
                // pointer ends the walk.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4u))));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 400u), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 384u), ctx->GetU32(3));
            } while (ctx->GetU64(3) != ctx->GetU64(0));
        }
        ctx->SetS32(2, (int)(5439488));
        // Reads the word 26336 bytes below 5439488. A nonzero value selects sub_00361C28 with the
        // original argument, and zero selects the chain below.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294940960u))));
        ctx->SetS32(4, (int)(5439488));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 3550592ul);
            ctx->SetU64(4, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
            sub_00361C28(ctx, ram);
            ctx->SetS32(2, (int)(4849664));
        }
        else
        {
            // Reads the word 26312 bytes below 5439488, then follows it through offset 40, a
            // dereference, and offset 84 to get register 16. sub_00362E88 and sub_00362F78 test
            // the same word.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4294940984u))));
            ctx->SetU64(18, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 40u))));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 84u))));
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            // The reset steps run when register 16 is zero, when sub_003ACD28 returns anything but
            // 18, or when sub_003ACE70 returns nonzero.
            bool reset = true;
            if (ctx->GetU64(16) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 3550636ul);
                ctx->SetU64(17, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                sub_003ACD28(ctx, ram);
                ctx->SetS32(3, (int)(18));
                if (ctx->GetU64(2) == ctx->GetU64(3))
                {
                    ctx->SetU64(31, 3550656ul);
                    ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_003ACE70(ctx, ram);
                    // Sets register 17 to 1 only when sub_003ACE70 returned 0. Otherwise it stays
                    // 0 from the earlier clear.
                    ctx->SetU64(17, (ulong)((ctx->GetU64(2) < 1ul) ? 1 : 0));
                }
                bool noReset = ctx->GetU64(17) != ctx->GetU64(0);
                ctx->SetS32(2, (int)(5439488));
                if (noReset)
                {
                    ctx->SetU64(31, 3550676ul);
                    ctx->SetU64(4, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
                    // sub_00361A50 gets the original argument. A nonzero result adds a call to
                    // sub_003619D0, and either way the reset is skipped.
                    sub_00361A50(ctx, ram);
                    bool found = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(2, (int)(4849664));
                    if (found)
                    {
                        ctx->SetU64(31, 3550692ul);
                        sub_003619D0(ctx, ram);
                        ctx->SetS32(2, (int)(4849664));
                    }
                    reset = false;
                }
            }
            else
            {
                ctx->SetS32(2, (int)(5439488));
            }
            if (reset)
            {
                ctx->SetU64(31, 3550712ul);
                // Register 2 is 5439488 on both paths that reach here, so this reads the word
                // 26300 bytes below it. Afterwards, offset 52 of the object named by the word
                // 26312 below 5439488 is cleared.
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294940996u))));
                sub_003981F0(ctx, ram);
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4294940984u))));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 52u), ctx->GetU32(0));
                ctx->SetS32(2, (int)(4849664));
            }
        }
        ctx->SetU64(31, 3550732ul);
        // Every path leaves register 2 at 4849664, so this reads the word 8332 bytes below it.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294958964u))));
        sub_003B35D8(ctx, ram);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 4294958960u))));
        ctx->SetU64(16, (ulong)(ctx->GetU64(21) + ctx->GetU64(0)));
        // The word 8336 below 4849664 is cleared after sub_00395A98 runs, so a second pass does
        // not call it again.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 3550752ul);
            sub_00395A98(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 4294958960u), ctx->GetU32(0));
        }
        if (ctx->GetU64(29) == ctx->GetU64(16))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 528u)));
        }
        else
        {
            // The walk starts at slot 95 (sp+380) and moves down 4 bytes at a time. The loop test
            // is taken before the decrement, so the pass at sp (slot 0) is the last, covering all
            // 96 slots.
            ctx->SetS32(16, (int)(ctx->GetS32(16) + -4));
            bool walking;
            do
            {
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    ctx->SetU64(31, 3550788ul);
                    sub_00399D98(ctx, ram);
                    // Each nonzero slot goes through sub_00399D98, and sub_00399DA8 as well when
                    // that returns zero. The slots are not cleared, because the frame is discarded
                    // next.
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 3550804ul);
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                        sub_00399DA8(ctx, ram);
                    }
                }
                walking = ctx->GetU64(29) != ctx->GetU64(16);
                ctx->SetS32(16, (int)(ctx->GetS32(16) + -4));
            } while (walking);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 528u)));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 512u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 496u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 480u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 464u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 448u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 432u)));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 416u))));
        // Restoring register 29 and returning through the saved register 31 undoes the prologue
        // exactly.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 544));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Does nothing but restore its frame when the word 26312 below 5439488 is zero. Otherwise it
    /// calls sub_0037DB98 and sub_0039AD48, calls sub_003948F0, and decrements a 16-bit global
    /// counter.
    /// </summary>
    public static unsafe void sub_00362E88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00362E88u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(16));
        // Register 16 holds the base, so the word can be read again after the calls without
        // rebuilding the address.
        ctx->SetS32(16, (int)(5439488));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4294940984u))));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
        }
        else
        {
            ctx->SetU64(31, 3550892ul);
            sub_0037DB98(ctx, ram);
            ctx->SetU64(31, 3550900ul);
            sub_0039AD48(ctx, ram);
            ctx->SetS32(2, (int)(5439488));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4294940984u))));
            // Arguments for sub_003948F0: register 4 is that word plus 40, register 5 is the word
            // 21508 below 5439488, and register 6 is zero.
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294945788u))));
            ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(31, 3550924ul);
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 40));
            sub_003948F0(ctx, ram);
            ctx->SetS32(3, (int)(4849664));
            // The counter is the halfword 6118 below 4849664. It is zero-extended, decremented and
            // truncated back to 16 bits, so a count of 0 becomes 65535.
            ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 4294961178u))));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(3) + 4294961178u), (ushort)(ctx->GetU32(2)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
        }
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Takes an argument in register 4 and passes it unchanged to sub_00362C48. Optional calls run
    /// before and after, each controlled by a global flag.
    /// </summary>
    public static unsafe void sub_00362EF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00362EF0u, ctx, ram)) return;
        ctx->SetS32(3, (int)(4849664));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        ctx->SetU64(2, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(3) + 4294958976u))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(16));
        // Keeps only bit 0 of the doubleword 8320 below 4849664. The shift left and arithmetic
        // shift right sign-extend the low 32 bits, which leaves 0 or 1 unchanged.
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 1UL));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) << 32));
        ctx->SetS64(2, (long)(ctx->GetS64(2)) >> 32);
        // The argument is moved to register 16 because the optional call may change register 4.
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)(2));
            ctx->SetU64(31, 3551012ul);
            ctx->SetS32(5, (int)(16384));
            sub_00395940(ctx, ram);
        }
        ctx->SetU64(31, 3551020ul);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00362C48(ctx, ram);
        ctx->SetS32(2, (int)(5308416));
        // Reads the word 22708 below 5308416. When it is nonzero, sub_003959C8 runs after the main
        // call.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944588u))));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 3551044ul);
            sub_003959C8(ctx, ram);
            // Register 16 is reloaded after the call so the caller gets its saved value back,
            // whatever the call left in it.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
        }
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Forwards to sub_00362E88 with the registers it was given. Its own frame exists only to keep
    /// the return address across that call.
    /// </summary>
    public static unsafe void sub_00362F58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00362F58u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3551080ul);
        sub_00362E88(ctx, ram);
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Copies three arguments from registers 4 to 6 into registers 9, 8 and 7. It calls
    /// sub_0037D990 only when three conditions hold: the word 26292 below 5439488 is nonzero, the
    /// word 26336 below it is zero, and the word 26312 below it is nonzero.
    /// </summary>
    public static unsafe void sub_00362F78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00362F78u, ctx, ram)) return;
        ctx->SetS32(2, (int)(5439488));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294941004u))));
        ctx->SetU64(9, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(8, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        ctx->SetU64(7, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
        // Tracks whether register 31 still needs reloading. The middle path reloads it early, and
        // the call path must reload it because the call overwrites it.
        bool reloadReturn = true;
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)(5439488));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294940960u))));
            ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))));
            reloadReturn = false;
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)(5439488));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294940984u))));
                // The call receives the global word in register 4, the first argument in register
                // 5, the second in register 6, and the third in register 7, which the copy in
                // register 7 already left in place.
                ctx->SetU64(5, (ulong)(ctx->GetU64(9) + ctx->GetU64(0)));
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    ctx->SetU64(31, 3551168ul);
                    ctx->SetU64(6, (ulong)(ctx->GetU64(8) + ctx->GetU64(0)));
                    sub_0037D990(ctx, ram);
                    reloadReturn = true;
                }
            }
        }
        if (reloadReturn)
        {
            ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))));
        }
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Releases 128 bytes of stack and continues into sub_00362FD8 without changing register 31.
    /// That routine therefore sees the return address this one was entered with, and no OnReturn
    /// runs here.
    /// </summary>
    public static unsafe void sub_00362FD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00362FD0u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 128));
        sub_00362FD8(ctx, ram);
    }
}

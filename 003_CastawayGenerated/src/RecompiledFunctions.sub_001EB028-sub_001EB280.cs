/*
 * Three routines run on the register file in CpuContext and the guest RAM block. Each one moves
 * register 29 down to open a stack frame, saves registers 16 to 23 as 128-bit values and register
 * 31 in it, and puts arguments in registers 4 to 6 for each call, reading results from register 2.
 * At the end each one restores those registers and hands the saved register 31 to
 * RuntimeDispatcher.OnReturn. sub_001EB028 and sub_001EB280 both build stack cursors from the word
 * at argument+0x10 and from argument+0xC, then walk the cursor until it equals the end cursor.
 * sub_001EB028 finishes by calling sub_001EB168, which counts the links in a ring whose head word
 * sits at 0x510590.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled from 0x001EB028.
    /// </summary>
    
    public static void sub_001EB028(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the body is skipped before any frame is
        // built, so nothing is saved or restored.
        if (RuntimeDispatcher.CheckEntry(0x001EB028, ctx, ram))
        {
            return;
        }
        // Adding 0xFFFFFF50 as a signed int moves register 29 down by 0xB0 bytes. The register
        // saves below use offsets 0x50 to 0xA0 of this frame, and the exit adds 0xB0 back.
        ctx->SetS32(29, (int)((ctx->GetS32(29)) + unchecked((int)0xFFFFFF50u)));
        ctx->SetS32(2, (int)(0x510000u));
        // Register 19 is saved before the next line overwrites it with the first argument, so the
        // caller's value can be restored on exit.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70u, ctx->GetVec(19));
        // Adding register 0, which reads as zero, is the copy idiom used throughout. Register 19
        // keeps the first argument across every call below.
        ctx->SetU64(19, ((ctx->GetU64(4)) + (ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xA0u, ctx->GetVec(16));
        // 0x510000 + 0xFFFFA694 wraps in 32 bits to 0x50A694. sub_001EB280 loads the same word
        // before calling sub_001EEF38.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA694u)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x90u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetVec(20));
        // The incoming return address must be stored here because register 31 is overwritten with
        // a call-site address before each call below.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetU64(31));
        ctx->SetU64(31, (0x1EB058u));
        sub_0024A008(ctx, ram);
        ctx->SetS32(3, (int)(0x00000001u));
        bool skipTail = false;
        // Only a result of exactly 1 from sub_0024A008 enters the walk. Any other value goes
        // straight to the tail call of sub_001EB168.
        if ((ctx->GetU64(2)) == (ctx->GetU64(3)))
        {
            {
                // The word at argument+0x10 is passed in register 5, and the frame base (register
                // 4) is the destination for the first cursor, at stack offset 0.
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000010u)));
            }
            ctx->SetU64(31, (0x1EB070u));
            ctx->SetU64(4, ((ctx->GetU64(29)) + (ctx->GetU64(0))));
            sub_002561C0(ctx, ram);
            // The second cursor is built at stack offset 0x10 from the address argument+0xC. Its
            // first word is the end value that every later comparison checks against.
            ctx->SetS32(4, (int)((ctx->GetS32(29)) + (int)(0x00000010u)));
            ctx->SetU64(31, (0x1EB07Cu));
            ctx->SetS32(5, (int)((ctx->GetS32(19)) + (int)(0x0000000Cu)));
            sub_002561C0(ctx, ram);
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000000u)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000010u)));
            // If the first words of the two cursors already match, there is nothing to walk, and
            // skipTail also suppresses the sub_001EB168 call.
            bool BranchTemp = (ctx->GetU64(3)) == (ctx->GetU64(2));
            ctx->SetS32(16, (int)((ctx->GetS32(29)) + (int)(0x00000020u)));
            if (BranchTemp)
            {
                skipTail = true;
            }
            else
            {
                // sub_001E54F8 is called with the destination at stack 0x20 (also kept in register
                // 20) and the source at stack 0. The next call does the same from 0x20 into 0x30
                // (kept in register 18).
                ctx->SetU64(5, ((ctx->GetU64(29)) + (ctx->GetU64(0))));
                ctx->SetU64(4, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
                ctx->SetU64(31, (0x1EB09Cu));
                ctx->SetU64(20, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
                sub_001E54F8(ctx, ram);
                ctx->SetS32(17, (int)((ctx->GetS32(29)) + (int)(0x00000030u)));
                ctx->SetU64(5, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
                ctx->SetU64(4, ((ctx->GetU64(17)) + (ctx->GetU64(0))));
                ctx->SetU64(31, (0x1EB0B0u));
                ctx->SetU64(18, ((ctx->GetU64(17)) + (ctx->GetU64(0))));
                sub_001E54F8(ctx, ram);
                // sub_002561D0 gets destination stack 0x40, source stack 0x30 and a zero third
                // argument. Register 17 keeps 0x40 so the loop can repeat this call.
                ctx->SetS32(4, (int)((ctx->GetS32(29)) + (int)(0x00000040u)));
                ctx->SetU64(5, ((ctx->GetU64(17)) + (ctx->GetU64(0))));
                ctx->SetU64(17, ((ctx->GetU64(4)) + (ctx->GetU64(0))));
                ctx->SetU64(31, (0x1EB0C4u));
                ctx->SetU64(6, (((ulong)(0)) + (ctx->GetU64(0))));
                sub_002561D0(ctx, ram);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000020u)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000010u)));
                // The loop runs only while the word at stack 0x20 differs from the end word at
                // stack 0x10.
                if ((ctx->GetU64(3)) != (ctx->GetU64(2)))
                {
                    // The advance flag stands for a jump back to the sub_002561D0 step at the loop
                    // top. A first pass starts directly at the two sub_00256220 calls.
                    bool advance = false;
                    bool BranchTemp3 = false;
                    do
                    {
                        if (advance)
                        {
                            // Here register 4 still holds stack 0x40, set just before the
                            // continue, so this repeats the earlier call with source stack 0x30.
                            ctx->SetU64(5, ((ctx->GetU64(18)) + (ctx->GetU64(0))));
                            ctx->SetU64(31, (0x1EB0ECu));
                            ctx->SetU64(6, (((ulong)(0)) + (ctx->GetU64(0))));
                            sub_002561D0(ctx, ram);
                            advance = false;
                        }
                        // sub_00256220 runs once on the stack 0x30 cursor and once on the stack
                        // 0x20 cursor. The first result is moved to register 16 so the second call
                        // cannot overwrite it.
                        ctx->SetU64(31, (0x1EB0F4u));
                        ctx->SetU64(4, ((ctx->GetU64(18)) + (ctx->GetU64(0))));
                        sub_00256220(ctx, ram);
                        ctx->SetU64(16, ((ctx->GetU64(2)) + (ctx->GetU64(0))));
                        ctx->SetU64(31, (0x1EB100u));
                        ctx->SetU64(4, ((ctx->GetU64(20)) + (ctx->GetU64(0))));
                        sub_00256220(ctx, ram);
                        // The words at the two returned addresses are compared. A match means
                        // sub_001EB408 is called only if the stack 0x30 cursor has also reached
                        // the end word.
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000000u)));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000000u)));
                        bool BranchTemp1 = (ctx->GetU64(4)) == (ctx->GetU64(3));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000030u)));
                        if (BranchTemp1)
                        {
                            {
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000010u)));
                            }
                            bool BranchTemp2 = (ctx->GetU64(3)) != (ctx->GetU64(2));
                            ctx->SetU64(4, ((ctx->GetU64(17)) + (ctx->GetU64(0))));
                            // continue in a do-while jumps to the condition. Because advance is
                            // true, the loop repeats, and the stale BranchTemp3 does not matter.
                            if (BranchTemp2)
                            {
                                advance = true;
                                continue;
                            }
                        }
                        // sub_001EB408 receives the first argument and the two stack cursors, at
                        // 0x20 and 0x30.
                        ctx->SetU64(4, ((ctx->GetU64(19)) + (ctx->GetU64(0))));
                        ctx->SetU64(5, ((ctx->GetU64(20)) + (ctx->GetU64(0))));
                        ctx->SetU64(31, (0x1EB12Cu));
                        ctx->SetU64(6, ((ctx->GetU64(18)) + (ctx->GetU64(0))));
                        sub_001EB408(ctx, ram);
                        // The word at stack 0x30 is copied into stack 0x20, so the next pass
                        // starts one step further along. The loop ends once that word equals the
                        // end word.
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000030u)));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000010u)));
                        BranchTemp3 = (ctx->GetU64(2)) != (ctx->GetU64(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000020u, ctx->GetU32(2));
                    } while (advance || BranchTemp3);
                }
            }
        }
        // The tail call is reached when sub_0024A008 did not return 1, or after the walk ends. It
        // is skipped only when the cursors matched at the start.
        if (!skipTail)
        {
            ctx->SetU64(31, (0x1EB144u));
            ctx->SetU64(4, ((ctx->GetU64(19)) + (ctx->GetU64(0))));
            sub_001EB168(ctx, ram);
        }
        // Registers are restored from the same offsets they were saved to, and the frame is
        // released before control returns through the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xA0u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x90u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60u));
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x000000050u)));
        ctx->SetS32(29, (int)((ctx->GetS32(29)) + (int)(0x000000B0u)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    
    /// <summary>
    /// Recompiled from 0x001EB168.
    /// </summary>
    
    public static void sub_001EB168(CpuContext* ctx, byte* ram)
    {
        // As in the other routines, a true result from the entry check skips the whole body.
        if (RuntimeDispatcher.CheckEntry(0x001EB168, ctx, ram))
        {
            return;
        }
        // 0xFFFFFF70 moves register 29 down by 0x90 bytes. Stack offsets 0, 0x10 and 0x20 serve as
        // scratch words, and 0x30 to 0x80 hold the saved registers.
        ctx->SetS32(29, (int)((ctx->GetS32(29)) + unchecked((int)0xFFFFFF70u)));
        ctx->SetS32(2, (int)(0x510000u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80u, ctx->GetVec(16));
        // Register 19 keeps the base 0x510000, so the ring head at 0x510590 can be reloaded after
        // calls.
        ctx->SetU64(19, ((ctx->GetU64(2)) + (ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetU64(31));
        // The ring head is the word at 0x510590. Register 2 follows the first link from it, and
        // register 4 counts the steps.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000590u)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000000u)));
        bool BranchTemp = (ctx->GetU64(2)) == (ctx->GetU64(3));
        ctx->SetU64(4, ((((ulong)(0))) + (ctx->GetU64(0))));
        if (!(BranchTemp))
        {
            {
                // The walk ends only when a link equals the head address. For head→A→B→head the
                // count is 2, and a head that links to itself gives 0.
                do
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000000u)));
                    ctx->SetS32(4, (int)((ctx->GetS32(4)) + (int)(0x00000001u)));
                } while ((ctx->GetU64(2)) != (ctx->GetU64(3)));
            }
        }
        // A count below 24 skips the rest of the routine. Only rings with at least 24 links are
        // searched.
        ctx->SetU64(2, (((ctx->GetS64(4)) < (24L)) ? (ulong)1UL : (ulong)0UL));
        bool BranchTemp1 = (ctx->GetU64(2)) != (ctx->GetU64(0));
        // Register 16 is reloaded on both paths. Only the path that calls sub_001DB990 reloads it
        // again afterwards.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80u));
        if (!(BranchTemp1))
        {
            {
                // Register 18 holds the chosen entry, with 0 meaning none. Register 17 holds the
                // best value so far, starting at 0x400 (1024). The head is kept at stack 0x10 and
                // the current node at stack 0.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000590u)));
                ctx->SetU64(18, ((((ulong)(0))) + (ctx->GetU64(0))));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000000u, ctx->GetU32(0));
                ctx->SetS32(17, (int)(0x00000400u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000010u, ctx->GetU32(3));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000000u)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000020u, ctx->GetU32(2));
                bool BranchTemp2 = (ctx->GetU64(2)) != (ctx->GetU64(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000000u, ctx->GetU32(2));
                if (BranchTemp2)
                {
                    {
                        // Register 20 holds the constant 2, which is compared against the result
                        // of sub_001DBDE0.
                        ctx->SetS32(20, (int)(0x00000002u));
                        bool BranchTemp6;
                        do
                        {
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000000u)));
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000590u)));
                            // The entry checked is the word at node+8. sub_001DC408 is called with
                            // the word at head+0x58 and that entry.
                            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000008u)));
                            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000058u)));
                            ctx->SetU64(31, (0x1EB208u));
                            ctx->SetU64(5, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
                            sub_001DC408(ctx, ram);
                            bool BranchTemp3 = (ctx->GetU64(2)) != (ctx->GetU64(0));
                            // Register 2 is reloaded with the current node after each call because
                            // the call result overwrote it. The loop end needs the node address to
                            // follow its link.
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000000u)));
                            if (BranchTemp3)
                            {
                                {
                                    ctx->SetU64(31, (0x1EB218u));
                                    ctx->SetU64(4, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
                                    sub_001DBDE0(ctx, ram);
                                    // An entry is considered only if sub_001DC408 returned nonzero
                                    // and sub_001DBDE0 returned something other than 2.
                                    bool BranchTemp4 = (ctx->GetU64(2)) != (ctx->GetU64(20));
                                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000000u)));
                                    if (BranchTemp4)
                                    {
                                        {
                                            ctx->SetU64(31, (0x1EB228u));
                                            ctx->SetU64(4, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
                                            sub_001A5760(ctx, ram);
                                            ctx->SetU64(3, ((ctx->GetU64(2)) + (ctx->GetU64(0))));
                                            // The signed compare is strict, so on ties the earlier
                                            // node wins. For values 500, 300, 300, the best
                                            // becomes 500 and then 300 at the second node, which
                                            // stays chosen.
                                            ctx->SetU64(2, (((ctx->GetS64(3)) < (ctx->GetS64(17))) ? (ulong)1UL : (ulong)0UL));
                                            bool BranchTemp5 = (ctx->GetU64(2)) != (ctx->GetU64(0));
                                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000000u)));
                                            if (BranchTemp5)
                                            {
                                                {
                                                    ctx->SetU64(17, ((ctx->GetU64(3)) + (ctx->GetU64(0))));
                                                    ctx->SetU64(18, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // The next link is stored as the new current node. The walk stops when
                            // it comes back to the head saved at stack 0x10.
                            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000010u)));
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000000u)));
                            BranchTemp6 = (ctx->GetU64(3)) != (ctx->GetU64(4));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000000u, ctx->GetU32(3));
                        } while (BranchTemp6);
                    }
                }
                // If no entry had a value below 1024, register 18 is still zero and sub_001DB990
                // is not called.
                bool BranchTemp7 = (ctx->GetU64(18)) != (ctx->GetU64(0));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80u));
                if (BranchTemp7)
                {
                    {
                        ctx->SetU64(31, (0x1EB260u));
                        ctx->SetU64(4, ((ctx->GetU64(18)) + (ctx->GetU64(0))));
                        sub_001DB990(ctx, ram);
                        // Register 16 is reloaded after the call, so the value restored is the
                        // saved one whatever the callee left in it.
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80u));
                    }
                }
            }
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
        // The frame is popped by the same 0x90 bytes, and the saved return address is handed to
        // the dispatcher.
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x000000030u)));
        ctx->SetS32(29, (int)((ctx->GetS32(29)) + (int)(0x00000090u)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    
    /// <summary>
    /// Recompiled from 0x001EB280.
    /// </summary>
    
    public static void sub_001EB280(CpuContext* ctx, byte* ram)
    {
        // A true entry check again skips the body and the frame setup.
        if (RuntimeDispatcher.CheckEntry(0x001EB280, ctx, ram))
        {
            return;
        }
        // 0xFFFFFEF0 moves register 29 down by 0x110 bytes. Offsets 0 to 0x7F hold cursors and
        // scratch, and 0x80 to 0x100 hold the saved registers.
        ctx->SetS32(29, (int)((ctx->GetS32(29)) + unchecked((int)0xFFFFFEF0u)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x000000D0u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x100u, ctx->GetVec(16));
        // Register 19 keeps the first argument, and register 16 is set to argument+8. Register 23
        // keeps the second argument, which each element is matched against.
        ctx->SetU64(19, ((ctx->GetU64(4)) + (ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xF0u, ctx->GetVec(17));
        ctx->SetS32(16, (int)((ctx->GetS32(19)) + (int)(0x00000008u)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000090u, ctx->GetVec(23));
        ctx->SetU64(4, ((ctx->GetU64(29)) + (ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x000000E0u, ctx->GetVec(18));
        ctx->SetU64(23, ((ctx->GetU64(5)) + (ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x000000C0u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xB0u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xA0u, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x80u, ctx->GetU64(31));
        ctx->SetU64(31, (0x1EB2C0u));
        // The word at register 16+8, which is argument+0x10, builds the start cursor at stack 0,
        // as in sub_001EB028.
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000008u)));
        sub_002561C0(ctx, ram);
        ctx->SetS32(4, (int)((ctx->GetS32(29)) + (int)(0x00000010u)));
        ctx->SetU64(31, (0x1EB2CCu));
        ctx->SetS32(5, (int)((ctx->GetS32(19)) + (int)(0x0000000Cu)));
        // The end cursor at stack 0x10 comes from argument+0xC. Stack 0x20, kept in register 17,
        // becomes the working cursor copied from stack 0.
        sub_002561C0(ctx, ram);
        ctx->SetS32(4, (int)((ctx->GetS32(29)) + (int)(0x00000020u)));
        ctx->SetU64(5, ((ctx->GetU64(29)) + (ctx->GetU64(0))));
        ctx->SetU64(31, (0x1EB2DCu));
        ctx->SetU64(17, ((ctx->GetU64(4)) + (ctx->GetU64(0))));
        sub_001E54F8(ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000020u)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000010u)));
        bool BranchTemp = (ctx->GetU64(3)) != (ctx->GetU64(2));
        // Register 22 keeps argument+8 because register 16 is reused as a stack address inside the
        // loop.
        ctx->SetU64(22, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
        if (BranchTemp)
        {
            {
                // Registers 21 and 20 hold stack 0x30 and 0x50, the two scratch cursors used in
                // the match branch.
                ctx->SetS32(21, (int)((ctx->GetS32(29)) + (int)(0x00000030u)));
                ctx->SetS32(20, (int)((ctx->GetS32(29)) + (int)(0x00000050u)));
                do
                {
                    ctx->SetU64(31, (0x1EB300u));
                    ctx->SetU64(4, ((ctx->GetU64(17)) + (ctx->GetU64(0))));
                    sub_00256220(ctx, ram);
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000004u)));
                    // An element matches when the word at the address returned by sub_00256220,
                    // plus 4, equals the second argument. Register 4 is preset to stack 0x30 for
                    // either branch.
                    bool BranchTemp1 = (ctx->GetU64(3)) != (ctx->GetU64(23));
                    ctx->SetS32(4, (int)((ctx->GetS32(29)) + (int)(0x00000030u)));
                    if (!(BranchTemp1))
                    {
                        {
                            ctx->SetU64(31, (0x1EB314u));
                            ctx->SetU64(4, ((ctx->GetU64(17)) + (ctx->GetU64(0))));
                            // sub_00256220 is called again because the result of the first call
                            // did not survive the loop test. The word at offset 0 of the element
                            // is kept in register 18 for sub_00246B18.
                            sub_00256220(ctx, ram);
                            ctx->SetU64(4, ((ctx->GetU64(21)) + (ctx->GetU64(0))));
                            ctx->SetU64(5, ((ctx->GetU64(17)) + (ctx->GetU64(0))));
                            ctx->SetU64(31, (0x1EB324u));
                            ctx->SetS32(18, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000000u)));
                            sub_001E54F8(ctx, ram);
                            // sub_002561D0 writes into stack 0x40 from the working cursor with a
                            // zero third argument. The copies that follow go from 0x30 into 0x50,
                            // from 0x50 into 0x60, and from 0x60 into 0x70.
                            ctx->SetS32(16, (int)((ctx->GetS32(29)) + (int)(0x00000040u)));
                            ctx->SetU64(6, ((((ulong)(0))) + (ctx->GetU64(0))));
                            ctx->SetU64(4, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
                            ctx->SetU64(31, (0x1EB338u));
                            ctx->SetU64(5, ((ctx->GetU64(17)) + (ctx->GetU64(0))));
                            sub_002561D0(ctx, ram);
                            ctx->SetU64(4, ((ctx->GetU64(20)) + (ctx->GetU64(0))));
                            ctx->SetU64(31, (0x1EB344u));
                            ctx->SetU64(5, ((ctx->GetU64(21)) + (ctx->GetU64(0))));
                            sub_001E54F8(ctx, ram);
                            ctx->SetS32(4, (int)((ctx->GetS32(29)) + (int)(0x00000060u)));
                            ctx->SetU64(31, (0x1EB350u));
                            ctx->SetU64(5, ((ctx->GetU64(20)) + (ctx->GetU64(0))));
                            sub_001E54F8(ctx, ram);
                            ctx->SetS32(4, (int)((ctx->GetS32(29)) + (int)(0x00000070u)));
                            ctx->SetU64(31, (0x1EB35Cu));
                            ctx->SetS32(5, (int)((ctx->GetS32(29)) + (int)(0x00000060u)));
                            sub_001E54F8(ctx, ram);
                            // The word at argument+0x1C (register 22 + 0x14) is decremented by one
                            // for each matching element.
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 0x00000014u)));
                            ctx->SetS32(4, (int)((ctx->GetS32(29)) + (int)(0x00000060u)));
                            ctx->SetS32(3, (int)((ctx->GetS32(3)) + unchecked((int)0xFFFFFFFFu)));
                            ctx->SetU64(31, (0x1EB370u));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 0x00000014u, ctx->GetU32(3));
                            sub_001E5588(ctx, ram);
                            // The first word of the stack 0x70 cursor is passed with argument+0xC
                            // to sub_0046B8B8, then reloaded because that call may have
                            // overwritten register 4.
                            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000070u)));
                            ctx->SetU64(31, (0x1EB37Cu));
                            ctx->SetS32(5, (int)((ctx->GetS32(19)) + (int)(0x0000000Cu)));
                            sub_0046B8B8(ctx, ram);
                            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000070u)));
                            // sub_003C0540 runs only for a nonzero word. Both paths then set
                            // register 4 to stack 0x40 as the destination of the copy from stack
                            // 0x60.
                            if ((ctx->GetU64(4)) == (ctx->GetU64(0)))
                            {
                                {
                                    ctx->SetU64(4, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
                                }
                            }
                            else
                            {
                                {
                                    ctx->SetU64(31, (0x1EB390u));
                                    sub_003C0540(ctx, ram);
                                    ctx->SetU64(4, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
                                }
                            }
                            ctx->SetU64(31, (0x1EB39Cu));
                            ctx->SetS32(5, (int)((ctx->GetS32(29)) + (int)(0x00000060u)));
                            sub_001E54F8(ctx, ram);
                            ctx->SetU64(5, ((ctx->GetU64(18)) + (ctx->GetU64(0))));
                            ctx->SetU64(31, (0x1EB3A8u));
                            ctx->SetU64(4, ((ctx->GetU64(19)) + (ctx->GetU64(0))));
                            // sub_00246B18 receives the first argument and the word taken from the
                            // matched element. The working cursor's word is then reloaded for the
                            // loop test.
                            sub_00246B18(ctx, ram);
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000020u)));
                        }
                    }
                    else
                    {
                        // When an element does not match, sub_002561D0 is called with destination
                        // stack 0x30, source stack 0x20 and zero, and nothing else changes.
                        ctx->SetU64(5, ((ctx->GetU64(17)) + (ctx->GetU64(0))));
                        ctx->SetU64(31, (0x1EB3BCu));
                        ctx->SetU64(6, ((((ulong)(0))) + (ctx->GetU64(0))));
                        sub_002561D0(ctx, ram);
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000020u)));
                    }
                    // The loop repeats until the working cursor's first word equals the end
                    // cursor's word at stack 0x10.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000010u)));
                } while ((ctx->GetU64(3)) != (ctx->GetU64(2)));
            }
        }
        ctx->SetS32(2, (int)(0x510000u));
        ctx->SetU64(5, ((ctx->GetU64(23)) + (ctx->GetU64(0))));
        ctx->SetU64(31, (0x1EB3DCu));
        // The word at 0x50A694, computed as 0x510000 + 0xFFFFA694 with 32-bit wrap, and the second
        // argument are passed to sub_001EEF38 after the walk.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA694u)));
        sub_001EEF38(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x100u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xF0u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000E0u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000D0u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000C0u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xB0u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xA0u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000090u));
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x000000080u)));
        // The 0x110-byte frame is released only after all saved registers and the return address
        // are reloaded from it.
        ctx->SetS32(29, (int)((ctx->GetS32(29)) + (int)(0x00000110u)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

/*
 * Implements eleven guest routines, one static method per entry address, over a CpuContext
 * register file and a flat guest RAM. Each method first lets RuntimeDispatcher.CheckEntry take
 * over the call and returns at once if it reports true. Throughout, the code keeps the MIPS
 * convention: register 29 is the stack pointer, 31 the return address, 4 to 7 carry arguments, 2
 * carries the result, and adding register 0 copies a value. Methods with a stack frame spill
 * register 31, plus registers 16 and 17 when they use them, and reload them before
 * RuntimeDispatcher.OnReturn, which receives the restored return address. Several methods share
 * globals addressed from the base 5308416, where very large unsigned offsets wrap to negative
 * displacements.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Passes the first argument to sub_00177FC8, then passes that result to sub_00178030. If
        /// sub_00178030 returns nonzero, the sub_00177FC8 result goes to sub_00177F18. A non-null
        /// result from that goes to sub_001760A8, together with the word at offset 8 of the
        /// original argument. The 48-byte frame holds register 31 at offset 0, register 17 at
        /// offset 16 and register 16 at offset 32.
        /// </summary>
        public static unsafe void sub_00349358(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x349358, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
            // Register 31 is set to the address just past the call site, so the callee's OnReturn
            // has a return target, as before each call below.
            ctx->SetU64(31, 0x349370UL);
            // Register 17 keeps the first argument across the calls, because register 4 is reused
            // as each callee's argument.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            sub_00177FC8(ctx, ram);
            // The sub_00177FC8 result is kept in register 16, since both later calls need it.
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x34937cUL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00178030(ctx, ram);
            // Register 5 is zeroed before the branch, so sub_00177F18 receives 0 as its second
            // argument.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x349390UL);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00177F18(ctx, ram);
                // Register 16 is restored here already, so the inner call sees the caller's value
                // and the outer path returns with it; the inner path reloads it again after its
                // own call.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    // Offset 8 is read from the original first argument, still held in register
                    // 17, and passed as the second argument.
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8))));
                    ctx->SetU64(31, 0x3493a4UL);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_001760A8(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
                }
            }
            else
            {
                // Register 16 is reloaded on every branch, so the caller gets its value back no
                // matter which calls ran.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            // Register 31 is reloaded before the 48-byte frame is released, so OnReturn receives
            // the caller's address.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        }
        /// <summary>
        /// Runs the same sequence as sub_00349358, with one difference: the final call goes to
        /// sub_001760E8 instead of sub_001760A8.
        /// </summary>
        public static unsafe void sub_003493B8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x3493B8, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
            ctx->SetU64(31, 0x3493D0UL);
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            sub_00177FC8(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x3493dcUL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00178030(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x3493f0UL);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00177F18(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8))));
                    ctx->SetU64(31, 0x349404UL);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    // This call target is the only difference from sub_00349358.
                    sub_001760E8(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
                }
            }
            else
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        }
        /// <summary>
        /// Returns 0 in register 2 unless two words are nonzero: the global at 5308416 + 20132 and
        /// the word at the address in register 5. Otherwise it writes 1 at offset 20 of the first
        /// argument and may make a call through sub_00324D78. It then always calls sub_002E1A30
        /// with the word at 5308416 + 19456 and the value that arrived in register 8.
        /// </summary>
        public static unsafe void sub_00349418(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x349418, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            ctx->SetS32(2, 5308416);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
            // Registers 9 and 10 keep the first and third arguments, because registers 4 and 6 are
            // overwritten before the calls.
            ctx->SetU64(9, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20132))));
            ctx->SetU64(10, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
            // Register 16 keeps the incoming register 8 for the final call; the caller's register
            // 16 was saved on the stack just before.
            ctx->SetU64(16, ctx->GetU64(8) + ctx->GetU64(0));
            bool active = false;
            if (ctx->GetU64(3) != ctx->GetU64(0))
            {
                // The word at the pointer in register 5 must also be nonzero. Register 2 is then
                // set to 1, which is the value stored at offset 20 below.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5)))));
                active = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, 1);
            }
            if (!active)
            {
                // If either check fails, the method returns 0 and writes nothing to the first
                // argument.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(9) + 20), ctx->GetU32(2));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5)))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4))));
                // The XOR of the words at offsets 0 and 4 of register 5 is zero exactly when they
                // are equal. The next step turns that into register 6 = 1 for equal and 0
                // otherwise, e.g. 0x20 and 0x20 give 1. Register 6 then stays unchanged until it
                // is passed to sub_00324D78.
                ctx->SetU64(2, ctx->GetU64(3) ^ ctx->GetU64(2));
                ctx->SetU64(6, ctx->GetU64(2) < 1 ? 1u : 0u);
                bool skipSetup = false;
                // When the two words are equal, the block below always runs, based on the word
                // read from the address held in the first word.
                if (ctx->GetU64(6) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)))));
                }
                else
                {
                    // When the words differ, the block below is skipped only if offsets 8 and 16
                    // of the first argument are both nonzero. In every other case register 2 is
                    // loaded from the address in register 3, as in the equal case.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(9) + 8))));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)))));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(9) + 16))));
                        skipSetup = ctx->GetU64(2) != ctx->GetU64(0);
                        // Register 2 is reset to the base here, so a skipped path reaches the
                        // final call with the same base as the other paths.
                        ctx->SetS32(2, 5308416);
                        if (!skipSetup)
                        {
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)))));
                        }
                    }
                }
                if (!skipSetup)
                {
                    // Offset 912 of the word just read becomes the value stored at offset 8 of the
                    // first argument and passed to sub_00324D78; if it is zero, both the store and
                    // the call are skipped.
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 912))));
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, 5308416);
                    }
                    else
                    {
                        // Offset 16 of the first argument becomes 0 if the third argument
                        // (register 10) or register 7 is nonzero, and 1 only when both are zero.
                        if (ctx->GetU64(10) != ctx->GetU64(0))
                        {
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(9) + 16), ctx->GetU32(0));
                        }
                        else if (ctx->GetU64(7) != ctx->GetU64(0))
                        {
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(9) + 16), ctx->GetU32(0));
                        }
                        else
                        {
                            ctx->SetS32(2, 1);
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(9) + 16), ctx->GetU32(2));
                        }
                        // Arguments for sub_00324D78 are the first argument, the offset-912 word,
                        // the equality flag still in register 6, and the third argument. The
                        // second and fourth of these are also stored at offsets 8 and 12.
                        ctx->SetU64(4, ctx->GetU64(9) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                        ctx->SetU64(7, ctx->GetU64(10) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(9) + 8), ctx->GetU32(3));
                        ctx->SetU64(31, 0x3494C4UL);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(9) + 12), ctx->GetU32(10));
                        sub_00324D78(ctx, ram);
                        ctx->SetS32(2, 5308416);
                    }
                }
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x3494d4UL);
                // Every path that reaches this point has set register 2 to 5308416, so the first
                // argument of sub_002E1A30 always comes from 5308416 + 19456.
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 19456))));
                sub_002E1A30(ctx, ram);
            }
            // Register 16 is restored on both outcomes; in the active path, register 2 returns
            // whatever sub_002E1A30 left in it.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        }
        /// <summary>
        /// Searches a singly linked list for the node pointer stored at the first argument. The
        /// list head is at offset 40 of the object whose address is stored at 5308416 - 22908, and
        /// each node links to the next through offset 184. On a match it clears that slot and calls
        /// sub_00221E70 with that object and the node's signed 16-bit value at offset 192.
        /// </summary>
        public static unsafe void sub_00349500(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x349500, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8)))));
            // A zero slot skips everything, and register 2 then returns 5308416.
            bool empty = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, 5308416);
            if (!empty)
            {
                ctx->SetU64(7, ctx->GetU64(3) + ctx->GetU64(0));
                // The offset 4294944388 wraps in 32-bit address arithmetic: 5308416 + 4294944388
                // modulo 2^32 is 5285508, which is 22908 below the base.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944388))));
                ctx->SetU64(9, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(7) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 40))));
                ctx->SetS32(6, 1);
                // Register 2 always compares the node before the one register 3 has just advanced
                // to, so the match test runs one step behind the walk.
                ctx->SetU64(2, ctx->GetU64(3) ^ ctx->GetU64(5));
                // Trace for the list A -> B -> 0 with target B: the first pass advances to B and
                // finds A unequal. The second pass advances to 0, sees that the earlier B was
                // equal, sets register 4 to 1 and stops. A target that is the last node is
                // therefore still found.
                while (true)
                {
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 184))));
                    bool atEnd = ctx->GetU64(3) == ctx->GetU64(0);
                    if (ctx->GetU64(2) == 0UL)
                    {
                        ctx->SetU64(4, ctx->GetU64(6));
                    }
                    // The loop stops at the end of the list or at the first match, whichever comes
                    // first.
                    if (atEnd || ctx->GetU64(4) != ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetU64(2, ctx->GetU64(3) ^ ctx->GetU64(5));
                }
                bool matched = ctx->GetU64(4) != ctx->GetU64(0);
                // The same global object is reloaded into register 4 as the first argument of
                // sub_00221E70; this load also happens when nothing matched, but then no call
                // follows.
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(9) + 4294944388))));
                if (matched)
                {
                    ctx->SetS32(5, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(7) + 192))));
                    ctx->SetU64(31, 0x349564UL);
                    // The slot is cleared before the call, so the first argument no longer holds
                    // the node when sub_00221E70 runs.
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(8)), ctx->GetU32(0));
                    sub_00221E70(ctx, ram);
                }
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        }
        /// <summary>
        /// Stores register 2 at offset 4 of the first argument, then continues into sub_00349578
        /// with every register unchanged and no frame of its own.
        /// </summary>
        public static unsafe void sub_00349570(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x349570, ctx, ram)) return;
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 4), ctx->GetU32(2));
            sub_00349578(ctx, ram);
        }
        /// <summary>
        /// Zeroes the words at offsets 8, 12, 16 and 20 of the first argument, then passes the
        /// address of offset 8 to sub_00177FC8. Its result goes to sub_00177F18 with second
        /// argument 0 and third argument -1. If that returns an object, the method calls a routine
        /// reached through that object.
        /// </summary>
        public static unsafe void sub_00349578(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x349578, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 8), ctx->GetU32(0));
            // After this step register 4 points 8 bytes further in, so the later offsets 12, 4 and
            // 8 clear original offsets 20, 12 and 16. Register 4 is also the pointer passed to
            // sub_00177FC8.
            ctx->SetS32(4, ctx->GetS32(4) + 8);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 12), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 4), ctx->GetU32(0));
            ctx->SetU64(31, 0x349598UL);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 8), ctx->GetU32(0));
            sub_00177FC8(ctx, ram);
            ctx->SetS32(6, -1);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x3495a8UL);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00177F18(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (ctx->GetU64(6) != ctx->GetU64(0))
            {
                // The object's word at offset 104 points to a table. The table's signed halfword
                // at offset 176 is a displacement added to the object pointer to form the first
                // argument, and its word at offset 180 is the code address to call. Example:
                // object 0x1000 with displacement -8 calls the target with 0xFF8.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 104))));
                ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 176))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 180))));
                uint target = ctx->GetU32(2);
                ctx->SetU64(31, 0x3495c8UL);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                // CallIndirect dispatches on a guest address read from memory instead of calling a
                // fixed method.
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        }
        /// <summary>
        /// Takes the word at offset 236 of the first argument; if sub_001DA268 returns nonzero for
        /// it, that word goes to sub_001D9F78 and the result on to sub_00261C50. Otherwise the
        /// method calls sub_002543B0 on the first argument itself and returns the word at the
        /// returned pointer, or 0 when that pointer is 0.
        /// </summary>
        public static unsafe void sub_003495D8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x3495D8, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 236))));
            ctx->SetU64(31, 0x3495f8UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_001DA268(ctx, ram);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 0x349608UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_001D9F78(ctx, ram);
                ctx->SetU64(31, 0x349610UL);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00261C50(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            }
            else
            {
                ctx->SetU64(31, 0x349620UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_002543B0(ctx, ram);
                // Register 3 starts at 0, so a null pointer from sub_002543B0 yields 0 without any
                // memory read.
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))));
                }
                ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        }
        /// <summary>
        /// Returns 1 when the low byte of the second argument is 2 or more, and 0 when it is 0 or
        /// 1; all higher bits are ignored. Example: 0x101 has low byte 1, so the test 1 &lt; 2
        /// gives 1 and the XOR turns it into 0.
        /// </summary>
        public static unsafe void sub_00349648(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x349648, ctx, ram)) return;
            ctx->SetU64(2, ctx->GetU64(5) & 255UL);
            ctx->SetU64(2, ctx->GetU64(2) < 2 ? 1u : 0u);
            ctx->SetU64(2, ctx->GetU64(2) ^ 1UL);
            RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        }
        /// <summary>
        /// Clears the word at 5308416 + 20136, then calls sub_00203868 with the word stored 22868
        /// below 5308416 as its argument.
        /// </summary>
        public static unsafe void sub_00349660(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x349660, ctx, ram)) return;
            ctx->SetS32(2, 5308416);
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            ctx->SetS32(3, 5308416);
            // The offset 4294944428 wraps modulo 2^32 to 22868 below the base held in register 2.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944428))));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
            ctx->SetU64(31, 0x34967CUL);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 20136), ctx->GetU32(0));
            sub_00203868(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        }
        /// <summary>
        /// Clears the words at offsets 192, 196 and 116 of the first argument and the global word
        /// at 5308416 + 19524. It then calls sub_0034E0A0 with the argument's offset-200 address
        /// and a second argument of 0, and sub_0034D670 with its offset-4 address.
        /// </summary>
        public static unsafe void sub_00349688(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x349688, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            ctx->SetS32(2, 5308416);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
            // Register 16 keeps the object pointer so that it survives the first call and can form
            // the second call's argument.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 192), ctx->GetU32(0));
            // Both call arguments use 32-bit signed addition: an object at 0x1000 gives 0x10C8 for
            // the first call and 0x1004 for the second.
            ctx->SetS32(4, (int)(ctx->GetU32(16)));
            ctx->SetS32(4, ctx->GetS32(4) + 200);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 196), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 116), ctx->GetU32(0));
            ctx->SetU64(31, 0x3496B8UL);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 19524), ctx->GetU32(0));
            sub_0034E0A0(ctx, ram);
            ctx->SetU64(31, 0x3496C0UL);
            ctx->SetS32(4, (int)(ctx->GetU32(16)));
            ctx->SetS32(4, ctx->GetS32(4) + 4);
            sub_0034D670(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        }
        /// <summary>
        /// Calls sub_00203970 with the word at 5308416 - 22868 and the word at 4784128 + 9400. It
        /// then calls sub_003262C0 with the address 5308416 + 19376 and 0. Finally it writes a zero
        /// halfword at offset 18 of the object whose pointer is read again from 5308416 - 22868.
        /// </summary>
        public static unsafe void sub_003496D0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x3496D0, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            ctx->SetS32(2, 4784128);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
            // Register 16 holds the base so that it survives both calls; the caller's value was
            // saved on the stack just before.
            ctx->SetS32(16, 5308416);
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 9400))));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4294944428))));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
            ctx->SetU64(31, 0x3496F4UL);
            sub_00203970(ctx, ram);
            ctx->SetS32(4, 5308416);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x349704UL);
            ctx->SetS32(4, ctx->GetS32(4) + 19376);
            sub_003262C0(ctx, ram);
            // The pointer is read again after the calls rather than taken from the first call's
            // argument. This read still uses register 16 as its base, so it must come before
            // register 16 is restored.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4294944428))));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
            // The halfword store uses the pointer in register 2, so restoring registers 16 and 31
            // first does not affect it.
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(2) + 18), (ushort)ctx->GetU32(0));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        }
    }
}

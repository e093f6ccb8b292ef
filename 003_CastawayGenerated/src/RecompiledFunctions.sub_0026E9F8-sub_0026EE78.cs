/*
 * Emulated guest routines that act on an object whose address arrives in register 4. They share
 * one CpuContext and the guest RAM, enter through RuntimeDispatcher.CheckEntry and leave through
 * RuntimeDispatcher.OnReturn with the return address held in register 31. Three nearly identical
 * routines do the same teardown: they write one constant at offset 24, walk the word ranges held
 * at offsets 84 and 44 and pass each nonzero start word to sub_003C0540, write a second constant
 * at offset 24, and call sub_003C0480 on the object when bit 0 of register 5 is set. sub_0026EE78
 * searches the pointer list between offsets 44 and 48 for an element whose first word equals
 * register 5, and sub_0026EDC8 and sub_0026EE10 store a hit into fields of the object. Other
 * routines forward the address object+60 to further routines, and the rest return at once.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Recompiled from MIPS function sub_0026E9F8
        /// Original address: 0x26E9F8
        /// Size: 144 bytes
        /// </summary>
        public static unsafe void sub_0026E9F8(CpuContext* ctx, byte* ram)
        {
            // Shadow call stack entry
            if (RuntimeDispatcher.CheckEntry(0x26E9F8, ctx, ram)) return;

            // Reserves a 48-byte frame in register 29: offset 0 holds the return address, offset
            // 16 holds register 17 and offset 32 holds register 16. All three are restored before
            // the frame is released at the end.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            // Register 2 is built in two steps, 4980736 and then minus 2336, which gives 4978400.
            // That value is stored at offset 24 of the object before any other work is done.
            ctx->SetS32(2, 4980736);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(16));
            ctx->SetS32(2, ctx->GetS32(2) + -2336);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(17));
            // Adding register 0, the zero register, copies the object pointer into register 16 so
            // it is still available after the calls below. From here on register 4 is free for use
            // as a scratch pointer.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0U, ctx->GetU64(31));
            // Register 4 now points at the pair of words at offsets 84 (start) and 88 (end) of the
            // object.
            ctx->SetS32(4, ctx->GetS32(16) + 84);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24U, ctx->GetU32(2));
            // Copies the flags argument from register 5 into register 17. This is needed because
            // register 5 is overwritten by the range loads, and the flag is only tested near the
            // end.
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84U));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4U));
            // Unsigned test of start < end. If the range is empty, the walk is skipped and only
            // the start word is reloaded into register 4.
            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0U));
            }
            else
            {
                // The walk reads and writes no memory and only advances register 3 in 4-byte
                // steps. The step comes after the test, so register 3 ends one step past end: with
                // start 0x100 and end 0x108, it finishes at 0x10C with register 2 at 0.
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                do
                {
                    ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                }
                while (!(ctx->GetU64(2) == ctx->GetU64(0)));
                // Register 4 now holds the start word itself, which becomes the argument for
                // sub_003C0540.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0U));
            }
            // If the start word is zero, no call is made. On both paths register 4 is then pointed
            // at the second pair of words, at offsets 44 and 48.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, ctx->GetS32(16) + 44);
            }
            else
            {
                // Register 31 is loaded with the address this call comes back to, which
                // sub_003C0540 passes on to the dispatcher when it returns.
                ctx->SetU64(31, 2550372UL);
                sub_003C0540(ctx, ram);
                ctx->SetS32(4, ctx->GetS32(16) + 44);
            }
            // Same range test as the first, now for the start word at offset 44 and the end word
            // at offset 48.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44U));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4U));
            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
            bool bVar1 = ctx->GetU64(2) == ctx->GetU64(0);
            // Only bit 0 of the saved flags is kept, so any other bits passed in register 5 have
            // no effect.
            ctx->SetU64(17, ctx->GetU64(17) & unchecked((ulong)(long)(short)1));
            if (!bVar1)
            {
                // This walk tests before it steps, so unlike the first walk it stops with register
                // 3 exactly at end. With start 0x100 and end 0x108, it finishes at 0x108.
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                while (true)
                {
                    ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                }
            }
            // The second start word is handled like the first: if it is nonzero, it is passed to
            // sub_003C0540.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0U));
            bVar1 = ctx->GetU64(4) == ctx->GetU64(0);
            // The base value 4980736 is loaded again after the call because register 2 is not kept
            // across calls.
            ctx->SetS32(2, 4980736);
            if (!bVar1)
            {
                ctx->SetU64(31, 2550444UL);
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, 4980736);
            }
            // 4980736 - 2264 = 4978472. This replaces the value written at offset 24 on entry.
            ctx->SetS32(2, ctx->GetS32(2) + -2264);
            bVar1 = ctx->GetU64(17) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24U, ctx->GetU32(2));
            // With bit 0 set, sub_003C0480 receives the object itself, and only after both ranges
            // have been handled.
            if (!bVar1)
            {
                ctx->SetU64(31, 2550468UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003C0480(ctx, ram);
            }
            // Reloads registers 16, 17 and 31 from the frame and then releases the 48 bytes, so
            // the caller's values are back in place.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0U));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Recompiled from MIPS function sub_0026EAD8
        /// Original address: 0x26EAD8
        /// Size: 48 bytes
        /// </summary>
        public static unsafe void sub_0026EAD8(CpuContext* ctx, byte* ram)
        {
            // Shadow call stack entry
            if (RuntimeDispatcher.CheckEntry(0x26EAD8, ctx, ram)) return;

            // A 16-byte frame holding only the return address, which is needed because
            // sub_003C0480 may be called.
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            ctx->SetS32(2, 4980736);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0U, ctx->GetU64(31));
            ctx->SetS32(2, ctx->GetS32(2) + -2264);
            // Bit 0 of register 5 alone decides whether sub_003C0480 runs. Register 4 still holds
            // the object and is passed to it unchanged.
            ctx->SetU64(5, ctx->GetU64(5) & unchecked((ulong)(long)(short)1));
            bool bVar1 = ctx->GetU64(5) == ctx->GetU64(0);
            // Stores 4978472 (4980736 - 2264) at offset 24 on both paths. This is the same value
            // the three longer routines write last.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24U, ctx->GetU32(2));
            if (!bVar1)
            {
                ctx->SetU64(31, 2550524UL);
                sub_003C0480(ctx, ram);
            }
            // Restores the return address and pops the 16-byte frame before handing control back
            // to the dispatcher.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0U));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Recompiled from MIPS function sub_0026EB08
        /// Original address: 0x26EB08
        /// Size: 8 bytes
        /// </summary>
        public static unsafe void sub_0026EB08(CpuContext* ctx, byte* ram)
        {
            // Shadow call stack entry
            if (RuntimeDispatcher.CheckEntry(0x26EB08, ctx, ram)) return;


            // Returns at once and changes no register or memory, so register 2 still holds
            // whatever the caller had there.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Recompiled from MIPS function sub_0026EB10
        /// Original address: 0x26EB10
        /// Size: 8 bytes
        /// </summary>
        public static unsafe void sub_0026EB10(CpuContext* ctx, byte* ram)
        {
            // Shadow call stack entry
            if (RuntimeDispatcher.CheckEntry(0x26EB10, ctx, ram)) return;


            // Same immediate return as sub_0026EB08.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Recompiled from MIPS function sub_0026EB18
        /// Original address: 0x26EB18
        /// Size: 8 bytes
        /// </summary>
        public static unsafe void sub_0026EB18(CpuContext* ctx, byte* ram)
        {
            // Shadow call stack entry
            if (RuntimeDispatcher.CheckEntry(0x26EB18, ctx, ram)) return;


            // Same immediate return; nothing is read or written.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Recompiled from MIPS function sub_0026EB20
        /// Original address: 0x26EB20
        /// Size: 8 bytes
        /// </summary>
        public static unsafe void sub_0026EB20(CpuContext* ctx, byte* ram)
        {
            // Shadow call stack entry
            if (RuntimeDispatcher.CheckEntry(0x26EB20, ctx, ram)) return;


            // Same immediate return.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Recompiled from MIPS function sub_0026EB28
        /// Original address: 0x26EB28
        /// Size: 8 bytes
        /// </summary>
        public static unsafe void sub_0026EB28(CpuContext* ctx, byte* ram)
        {
            // Shadow call stack entry
            if (RuntimeDispatcher.CheckEntry(0x26EB28, ctx, ram)) return;


            // Same immediate return.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Recompiled from MIPS function sub_0026EB30
        /// Original address: 0x26EB30
        /// Size: 8 bytes
        /// </summary>
        public static unsafe void sub_0026EB30(CpuContext* ctx, byte* ram)
        {
            // Shadow call stack entry
            if (RuntimeDispatcher.CheckEntry(0x26EB30, ctx, ram)) return;


            // Same immediate return.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Recompiled from MIPS function sub_0026EB38
        /// Original address: 0x26EB38
        /// Size: 8 bytes
        /// </summary>
        public static unsafe void sub_0026EB38(CpuContext* ctx, byte* ram)
        {
            // Shadow call stack entry
            if (RuntimeDispatcher.CheckEntry(0x26EB38, ctx, ram)) return;

            // Adds 32 to register 29 before entering sub_0026EB40, so that routine builds its
            // 48-byte frame 32 bytes higher. Because control falls through, sub_0026EB40 returns
            // straight to this routine's caller through register 31.
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            // Fallthrough to next function
            sub_0026EB40(ctx, ram);
        }

        /// <summary>
        /// Recompiled from MIPS function sub_0026EB40
        /// Original address: 0x26EB40
        /// Size: 144 bytes
        /// </summary>
        public static unsafe void sub_0026EB40(CpuContext* ctx, byte* ram)
        {
            // Shadow call stack entry
            if (RuntimeDispatcher.CheckEntry(0x26EB40, ctx, ram)) return;

            // Same steps as sub_0026E9F8. Only the return addresses loaded into register 31 before
            // each call differ.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            ctx->SetS32(2, 4980736);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(16));
            ctx->SetS32(2, ctx->GetS32(2) + -2336);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(17));
            // The object pointer is kept in register 16 and the flags in register 17 for the whole
            // routine, because register 4 and register 5 are reused for the range loads.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0U, ctx->GetU64(31));
            ctx->SetS32(4, ctx->GetS32(16) + 84);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24U, ctx->GetU32(2));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84U));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4U));
            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0U));
            }
            else
            {
                // Walk of the range at offsets 84 and 88. Because it steps after testing, it
                // leaves register 3 one step past end.
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                do
                {
                    ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                }
                while (!(ctx->GetU64(2) == ctx->GetU64(0)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0U));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, ctx->GetS32(16) + 44);
            }
            else
            {
                // Return address for the first call to sub_003C0540, which receives the start word
                // at offset 84.
                ctx->SetU64(31, 2550700UL);
                sub_003C0540(ctx, ram);
                ctx->SetS32(4, ctx->GetS32(16) + 44);
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44U));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4U));
            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
            bool bVar1 = ctx->GetU64(2) == ctx->GetU64(0);
            // Only bit 0 of the flags argument is tested later.
            ctx->SetU64(17, ctx->GetU64(17) & unchecked((ulong)(long)(short)1));
            if (!bVar1)
            {
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                while (true)
                {
                    ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                }
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0U));
            bVar1 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 4980736);
            if (!bVar1)
            {
                // Return address for the second call to sub_003C0540, which receives the start
                // word at offset 44.
                ctx->SetU64(31, 2550772UL);
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, 4980736);
            }
            ctx->SetS32(2, ctx->GetS32(2) + -2264);
            bVar1 = ctx->GetU64(17) == ctx->GetU64(0);
            // Offset 24 receives 4978472 before the optional call to sub_003C0480.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24U, ctx->GetU32(2));
            if (!bVar1)
            {
                // Passes the object pointer back in register 4 for sub_003C0480.
                ctx->SetU64(31, 2550796UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003C0480(ctx, ram);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0U));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Recompiled from MIPS function sub_0026EC20
        /// Original address: 0x26EC20
        /// Size: 8 bytes
        /// </summary>
        public static unsafe void sub_0026EC20(CpuContext* ctx, byte* ram)
        {
            // Shadow call stack entry
            if (RuntimeDispatcher.CheckEntry(0x26EC20, ctx, ram)) return;


            // Returns at once without touching any state.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Recompiled from MIPS function sub_0026EC28
        /// Original address: 0x26EC28
        /// Size: 32 bytes
        /// </summary>
        public static unsafe void sub_0026EC28(CpuContext* ctx, byte* ram)
        {
            // Shadow call stack entry
            if (RuntimeDispatcher.CheckEntry(0x26EC28, ctx, ram)) return;

            // A 16-byte frame that holds the return address across the call.
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0U, ctx->GetU64(31));
            ctx->SetU64(31, 2550840UL);
            // Passes the address object+60 to sub_0026F148. Register 2 is left as that call sets
            // it, so its result reaches this routine's caller.
            ctx->SetS32(4, ctx->GetS32(4) + 60);
            sub_0026F148(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0U));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Recompiled from MIPS function sub_0026EC48
        /// Original address: 0x26EC48
        /// Size: 64 bytes
        /// </summary>
        public static unsafe void sub_0026EC48(CpuContext* ctx, byte* ram)
        {
            // Shadow call stack entry
            if (RuntimeDispatcher.CheckEntry(0x26EC48, ctx, ram)) return;


            // Returns at once without touching any state.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Recompiled from MIPS function sub_0026EC88
        /// Original address: 0x26EC88
        /// Size: 40 bytes
        /// </summary>
        public static unsafe void sub_0026EC88(CpuContext* ctx, byte* ram)
        {
            // Shadow call stack entry
            if (RuntimeDispatcher.CheckEntry(0x26EC88, ctx, ram)) return;

            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0U, ctx->GetU64(31));
            // The word at offset 116 acts as a guard: when it is zero, nothing is called.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 116U));
            bool bVar1 = ctx->GetU64(2) == ctx->GetU64(0);
            // The return address is reloaded before the branch so the skip path can return
            // directly. The call path reloads it again because register 31 is overwritten for the
            // call.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0U));
            if (!bVar1)
            {
                ctx->SetU64(31, 2550948UL);
                // sub_0026F1C8 receives object+60 rather than the object itself.
                ctx->SetS32(4, ctx->GetS32(4) + 60);
                sub_0026F1C8(ctx, ram);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0U));
            }
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Recompiled from MIPS function sub_0026ECB0
        /// Original address: 0x26ECB0
        /// Size: 152 bytes
        /// </summary>
        public static unsafe void sub_0026ECB0(CpuContext* ctx, byte* ram)
        {
            // Shadow call stack entry
            if (RuntimeDispatcher.CheckEntry(0x26ECB0, ctx, ram)) return;

            // Same steps as sub_0026E9F8 and sub_0026EB40, with its own return addresses.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            ctx->SetS32(2, 4980736);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(16));
            ctx->SetS32(2, ctx->GetS32(2) + -2336);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0U, ctx->GetU64(31));
            ctx->SetS32(4, ctx->GetS32(16) + 84);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24U, ctx->GetU32(2));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84U));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4U));
            // Empty range test for offsets 84 and 88. A nonempty range triggers the
            // step-after-test walk below.
            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0U));
            }
            else
            {
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                do
                {
                    ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                }
                while (!(ctx->GetU64(2) == ctx->GetU64(0)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0U));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, ctx->GetS32(16) + 44);
            }
            else
            {
                ctx->SetU64(31, 2551068UL);
                sub_003C0540(ctx, ram);
                ctx->SetS32(4, ctx->GetS32(16) + 44);
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44U));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4U));
            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
            bool bVar1 = ctx->GetU64(2) == ctx->GetU64(0);
            // Only bit 0 of the saved flags is kept for the final call.
            ctx->SetU64(17, ctx->GetU64(17) & unchecked((ulong)(long)(short)1));
            if (!bVar1)
            {
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                while (true)
                {
                    ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                }
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0U));
            bVar1 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 4980736);
            if (!bVar1)
            {
                ctx->SetU64(31, 2551140UL);
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, 4980736);
            }
            ctx->SetS32(2, ctx->GetS32(2) + -2264);
            bVar1 = ctx->GetU64(17) == ctx->GetU64(0);
            // Offset 24 receives 4978472 whether or not sub_003C0480 is called.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24U, ctx->GetU32(2));
            if (!bVar1)
            {
                ctx->SetU64(31, 2551164UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003C0480(ctx, ram);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0U));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Recompiled from MIPS function sub_0026ED90
        /// Original address: 0x26ED90
        /// Size: 56 bytes
        /// </summary>
        public static unsafe void sub_0026ED90(CpuContext* ctx, byte* ram)
        {
            // Shadow call stack entry
            if (RuntimeDispatcher.CheckEntry(0x26ED90, ctx, ram)) return;
            // Register 2 holds 5308416, and the global word at 5308416 + 19496 = 5327912 is read.
            // If that word is zero, the routine returns without looking at the object.
            ctx->SetS32(2, 5308416);
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19496U));
            bool bVar1 = ctx->GetU64(3) == ctx->GetU64(0);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0U, ctx->GetU64(31));
            if (bVar1)
            {
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0U));
            }
            else
            {
                // A second guard: sub_0026F200 is called with object+60 only when both the global
                // word and the word at offset 116 are nonzero.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 116U));
                bVar1 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0U));
                if (!bVar1)
                {
                    ctx->SetU64(31, 2551224UL);
                    ctx->SetS32(4, ctx->GetS32(4) + 60);
                    sub_0026F200(ctx, ram);
                    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0U));
                }
            }
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Recompiled from MIPS function sub_0026EDC8
        /// Original address: 0x26EDC8
        /// Size: 72 bytes
        /// </summary>
        public static unsafe void sub_0026EDC8(CpuContext* ctx, byte* ram)
        {
            // Shadow call stack entry
            if (RuntimeDispatcher.CheckEntry(0x26EDC8, ctx, ram)) return;

            // A 48-byte frame: the return address at 0, register 16 at 16, and the raw bits of FPU
            // register 20 at 32.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetFpuBits(20));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0U, ctx->GetU64(31));
            ctx->SetU64(31, 2551268UL);
            // The float argument in FPU register 12 is moved into register 20, which this routine
            // saves and restores, so that it holds the value across the search call.
            ctx->SetFpuBits(20, ctx->GetFpuBits(12));
            // Register 4 and register 5 are passed through unchanged, so the search looks for the
            // key in register 5 within this object's list.
            sub_0026EE78(ctx, ram);
            // The search result is moved to register 3 because register 2 is overwritten with
            // object+60 on the next lines.
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            bool bVar1 = ctx->GetU64(3) == ctx->GetU64(0);
            // Register 2 ends as object+60 on both paths, so the caller receives that address and
            // not the search result.
            ctx->SetS32(2, ctx->GetS32(16) + 60);
            if (!bVar1)
            {
                // On a hit, the float bits go to offset 76 (60 + 16) and the found element pointer
                // goes to offset 64 (60 + 4). On a miss, both fields are left unchanged.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16U, ctx->GetFpuBits(20));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4U, ctx->GetU32(3));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0U));
            // FPU register 20 is restored as raw bits, so its value is returned to the caller
            // exactly as it was.
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32U));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Recompiled from MIPS function sub_0026EE10
        /// Original address: 0x26EE10
        /// Size: 48 bytes
        /// </summary>
        public static unsafe void sub_0026EE10(CpuContext* ctx, byte* ram)
        {
            // Shadow call stack entry
            if (RuntimeDispatcher.CheckEntry(0x26EE10, ctx, ram)) return;

            // A 32-byte frame: the return address at offset 0 and register 16 at offset 16.
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0U, ctx->GetU64(31));
            ctx->SetU64(31, 2551332UL);
            // The object pointer is copied into register 16 so it is still available after
            // sub_0026EE78 returns.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            sub_0026EE78(ctx, ram);
            // Only a hit is written to offset 100. Register 2 returns the found pointer on a hit,
            // or 0 on a miss, which leaves the field unchanged.
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 100U, ctx->GetU32(2));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0U));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Recompiled from MIPS function sub_0026EE40
        /// Original address: 0x26EE40
        /// Size: 56 bytes
        /// </summary>
        public static unsafe void sub_0026EE40(CpuContext* ctx, byte* ram)
        {
            // Shadow call stack entry
            if (RuntimeDispatcher.CheckEntry(0x26EE40, ctx, ram)) return;

            // A leaf with no frame. It stores register 5 at offset 108 and the constant 1 at
            // offset 104, and because register 2 holds that constant, the routine also returns 1.
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 108U, ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 104U, ctx->GetU32(2));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Recompiled from MIPS function sub_0026EE78
        /// Original address: 0x26EE78
        /// Size: 96 bytes
        /// </summary>
        public static unsafe void sub_0026EE78(CpuContext* ctx, byte* ram)
        {
            // Shadow call stack entry
            if (RuntimeDispatcher.CheckEntry(0x26EE78, ctx, ram)) return;
            // Register 2 takes the end word at offset 48 and register 3 the start word at offset
            // 44. The list between them is read as 4-byte element pointers.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 48U));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 44U));
            // Equal start and end means an empty list, and the routine then returns 0.
            bool bVar1 = ctx->GetU64(3) == ctx->GetU64(2);
            // End is copied into register 6 because register 2 is reused for each element's first
            // word.
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            if (!bVar1)
            {
                // Register 4 holds the current element pointer. The key in register 5 is compared
                // against the first word that it points to.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0U));
                while (true)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0U));
                    bVar1 = !(ctx->GetU64(2) == ctx->GetU64(5));
                    // The cursor advances before the match test, so after a match register 3
                    // already points past the matched entry.
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                    if (!bVar1)
                    {
                        // Returns the element pointer, not the cursor. Example: for list [A, B]
                        // with the key equal to B's first word, A fails, the cursor moves to
                        // start+4, register 4 becomes B, the match succeeds and B is returned.
                        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
                        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                        return;
                    }
                    // The loop stops only when the cursor exactly equals end, so start and end
                    // must be a whole number of 4-byte entries apart. The word at end itself is
                    // never read.
                    if (ctx->GetU64(3) == ctx->GetU64(6)) break;
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0U));
                }
            }
            // No element matched, so register 2 is set to 0 as the sum of the zero register with
            // itself.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}

/*
 * Defines twenty-one entry routines that follow one pattern over the shared CPU state and RAM.
 * Their entry values run from 4727120 to 4727440, 16 apart. Each first asks
 * RuntimeDispatcher.CheckEntry about its own entry value and returns at once if that call is true.
 * Otherwise it writes a small integer into register 3, calls RuntimeDispatcher.Syscall with code
 * 0, and hands register 31's 32-bit value to RuntimeDispatcher.OnReturn. The routines differ only
 * in the entry value and the register 3 value, which runs from 1 to 19, with 16 and 18 each used
 * twice.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// The decimal entry value 4727120 is the same number as hex 0x482150 in the method name.
        /// Every method here keeps that match, so a copied method needs both changed together.
        /// </summary>
        public static unsafe void sub_00482150(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, the method returns before any register write or
            // syscall, leaving ctx as CheckEntry left it.
            if (RuntimeDispatcher.CheckEntry(4727120u, ctx, ram))
            {
                return;
            }
            // Register 3 receives 1 here. The write comes before Syscall, so the value is already
            // in ctx when ctx is passed to Syscall.
            ctx->SetS32(3, 1);
            // The syscall code is 0 in every method of this file; only the register 3 value tells
            // the calls apart.
            RuntimeDispatcher.Syscall(ctx, ram, 0u);
            // Register 31 is read only after Syscall returns, so any change Syscall makes to it is
            // what OnReturn receives.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static unsafe void sub_00482160(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4727136u, ctx, ram))
            {
                return;
            }
            ctx->SetS32(3, 2);
            RuntimeDispatcher.Syscall(ctx, ram, 0u);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static unsafe void sub_00482170(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4727152u, ctx, ram))
            {
                return;
            }
            ctx->SetS32(3, 3);
            RuntimeDispatcher.Syscall(ctx, ram, 0u);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static unsafe void sub_00482180(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4727168u, ctx, ram))
            {
                return;
            }
            // For sub_00482180, the entry is 4727120 + 3 × 16 = 4727168, and register 3 gets 4,
            // one more than the step count from the first method. This rule holds through
            // sub_00482240, which is 15 steps in and writes 16.
            ctx->SetS32(3, 4);
            RuntimeDispatcher.Syscall(ctx, ram, 0u);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static unsafe void sub_00482190(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4727184u, ctx, ram))
            {
                return;
            }
            ctx->SetS32(3, 5);
            RuntimeDispatcher.Syscall(ctx, ram, 0u);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static unsafe void sub_004821A0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4727200u, ctx, ram))
            {
                return;
            }
            ctx->SetS32(3, 6);
            RuntimeDispatcher.Syscall(ctx, ram, 0u);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static unsafe void sub_004821B0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4727216u, ctx, ram))
            {
                return;
            }
            ctx->SetS32(3, 7);
            RuntimeDispatcher.Syscall(ctx, ram, 0u);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static unsafe void sub_004821C0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4727232u, ctx, ram))
            {
                return;
            }
            ctx->SetS32(3, 8);
            RuntimeDispatcher.Syscall(ctx, ram, 0u);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static unsafe void sub_004821D0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4727248u, ctx, ram))
            {
                return;
            }
            ctx->SetS32(3, 9);
            RuntimeDispatcher.Syscall(ctx, ram, 0u);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static unsafe void sub_004821E0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4727264u, ctx, ram))
            {
                return;
            }
            ctx->SetS32(3, 10);
            RuntimeDispatcher.Syscall(ctx, ram, 0u);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static unsafe void sub_004821F0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4727280u, ctx, ram))
            {
                return;
            }
            ctx->SetS32(3, 11);
            RuntimeDispatcher.Syscall(ctx, ram, 0u);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static unsafe void sub_00482200(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4727296u, ctx, ram))
            {
                return;
            }
            ctx->SetS32(3, 12);
            RuntimeDispatcher.Syscall(ctx, ram, 0u);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static unsafe void sub_00482210(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4727312u, ctx, ram))
            {
                return;
            }
            ctx->SetS32(3, 13);
            RuntimeDispatcher.Syscall(ctx, ram, 0u);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static unsafe void sub_00482220(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4727328u, ctx, ram))
            {
                return;
            }
            ctx->SetS32(3, 14);
            RuntimeDispatcher.Syscall(ctx, ram, 0u);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static unsafe void sub_00482230(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4727344u, ctx, ram))
            {
                return;
            }
            ctx->SetS32(3, 15);
            RuntimeDispatcher.Syscall(ctx, ram, 0u);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static unsafe void sub_00482240(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4727360u, ctx, ram))
            {
                return;
            }
            ctx->SetS32(3, 16);
            RuntimeDispatcher.Syscall(ctx, ram, 0u);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static unsafe void sub_00482250(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4727376u, ctx, ram))
            {
                return;
            }
            // The step rule breaks here. The entry is 4727120 + 16 × 16 = 4727376, but register 3
            // gets 16, the same value sub_00482240 writes, so these two routines differ only in
            // their entry value.
            ctx->SetS32(3, 16);
            RuntimeDispatcher.Syscall(ctx, ram, 0u);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static unsafe void sub_00482260(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4727392u, ctx, ram))
            {
                return;
            }
            // From here the value equals the step count from the first method: 17 steps in, at
            // 4727392, it writes 17.
            ctx->SetS32(3, 17);
            RuntimeDispatcher.Syscall(ctx, ram, 0u);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static unsafe void sub_00482270(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4727408u, ctx, ram))
            {
                return;
            }
            // This routine writes 18 at 4727408, and sub_00482280 below also writes 18, so after
            // it the value falls a further step behind the count.
            ctx->SetS32(3, 18);
            RuntimeDispatcher.Syscall(ctx, ram, 0u);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static unsafe void sub_00482280(CpuContext* ctx, byte* ram)
        {
            // The entry 4727424 still matches 0x482280 in the name; only the register 3 value
            // repeats the one above.
            if (RuntimeDispatcher.CheckEntry(4727424u, ctx, ram))
            {
                return;
            }
            ctx->SetS32(3, 18);
            RuntimeDispatcher.Syscall(ctx, ram, 0u);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static unsafe void sub_00482290(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4727440u, ctx, ram))
            {
                return;
            }
            // Last routine: the entry 4727440 (0x482290, twenty steps after the first) writes 19,
            // the highest register 3 value set in this file.
            ctx->SetS32(3, 19);
            RuntimeDispatcher.Syscall(ctx, ram, 0u);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}

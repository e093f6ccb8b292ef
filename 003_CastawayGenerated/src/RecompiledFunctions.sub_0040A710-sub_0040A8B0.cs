/*
 * These routines walk a table in emulated memory. Register 4 points at the table, whose first
 * 32-bit word is a base address and whose second word, four bytes on, is a signed element count;
 * elements are 132 bytes apart. Each routine saves the registers it uses in a frame below register
 * 29 and calls one fixed routine per element, with register 4 pointing at that element. It rereads
 * the count after every call, then restores the registers and passes register 31 to
 * RuntimeDispatcher.OnReturn. sub_0040A838 stops at the first element whose callee leaves register
 * 2 nonzero, and sub_0040A8B0 forwards registers 5 through 11 unchanged to each call.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics.Arm;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // Function: sub_0040A710 at 0x0040A710
        public static unsafe void sub_0040A710(CpuContext* ctx, byte* ram)
        {
            // The body is skipped when CheckEntry returns true for this routine's own address,
            // 4237072 (0x0040A710).
            if (RuntimeDispatcher.CheckEntry(4237072, ctx, ram)) return;
            // Reserves 64 bytes: registers 16, 17 and 18 are saved as 128-bit values at offsets
            // 48, 32 and 16, and the return address in register 31 at offset 0, so the loop can
            // reuse them across calls.
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
            // Register 17 keeps the table pointer for the whole loop, since register 4 is rebuilt
            // for every call; adding register 0, which reads as zero, makes this a plain copy.
            ctx->SetU64(17, (ctx->GetU64(4)) + (ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 4)));
            // A count of zero or less skips the loop entirely; the test is signed, so a count with
            // its top bit set is treated as negative.
            bool cond_0 = (ctx->GetS64(2)) <= 0;
            // Register 16 is the element index and starts at zero.
            ctx->SetU64(16, (ctx->GetU64(0)) + (ctx->GetU64(0)));
            if (!(cond_0))
            {
                // Register 18 is the byte offset of the current element from the base address.
                ctx->SetU64(18, (ctx->GetU64(0)) + (ctx->GetU64(0)));
                while (true)
                {
                    // The base address is reread from the table on every pass, not cached, so a
                    // callee that changes it is followed.
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    // 4237128 is 0x0040A748, an address inside this routine, used as the return
                    // address for the nested call.
                    ctx->SetU64(31, (ulong)(4237128));
                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(18));
                    sub_0040AEA0(ctx, ram);
                    // The count is reread after the call and compared with the already incremented
                    // index, so the loop runs while index < count; with a count of 3 it visits
                    // offsets 0, 132 and 264 and stops once the index reaches 3.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 4)));
                    ctx->SetU64(2, (ulong)((ctx->GetS64(16)) < (ctx->GetS64(2)) ? 1 : 0));
                    bool cond_1 = ctx->GetU64(2) != (ctx->GetU64(0));
                    // The offset grows by 132, the element size this walk assumes.
                    ctx->SetS32(18, ctx->GetS32(18) + 132);
                    if (!(cond_1)) break;
                }
            }
            // Restores the saved registers and the return address before the 64-byte frame is
            // released.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // Function: sub_0040A770 at 0x0040A770
        public static unsafe void sub_0040A770(CpuContext* ctx, byte* ram)
        {
            // Same frame layout and table walk as sub_0040A710, with sub_0040AD18 as the
            // per-element callee.
            if (RuntimeDispatcher.CheckEntry(4237168, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
            ctx->SetU64(17, (ctx->GetU64(4)) + (ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 4)));
            bool cond_0 = (ctx->GetS64(2)) <= 0;
            ctx->SetU64(16, (ctx->GetU64(0)) + (ctx->GetU64(0)));
            if (!(cond_0))
            {
                ctx->SetU64(18, (ctx->GetU64(0)) + (ctx->GetU64(0)));
                while (true)
                {
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                    // This walk also clears register 5 before each call, so sub_0040AD18 receives
                    // zero as its second argument for every element.
                    ctx->SetU64(5, (ctx->GetU64(0)) + (ctx->GetU64(0)));
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    // 4237228 is 0x0040A7AC, the point in this routine just past the call.
                    ctx->SetU64(31, (ulong)(4237228));
                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(18));
                    sub_0040AD18(ctx, ram);
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 4)));
                    ctx->SetU64(2, (ulong)((ctx->GetS64(16)) < (ctx->GetS64(2)) ? 1 : 0));
                    bool cond_1 = ctx->GetU64(2) != (ctx->GetU64(0));
                    ctx->SetS32(18, ctx->GetS32(18) + 132);
                    if (!(cond_1)) break;
                }
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // Function: sub_0040A7D8 at 0x0040A7D8
        public static unsafe void sub_0040A7D8(CpuContext* ctx, byte* ram)
        {
            // Same walk as sub_0040A710, calling sub_0040ADB0 for each element.
            if (RuntimeDispatcher.CheckEntry(4237272, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
            ctx->SetU64(17, (ctx->GetU64(4)) + (ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 4)));
            bool cond_0 = (ctx->GetS64(2)) <= 0;
            ctx->SetU64(16, (ctx->GetU64(0)) + (ctx->GetU64(0)));
            if (!(cond_0))
            {
                ctx->SetU64(18, (ctx->GetU64(0)) + (ctx->GetU64(0)));
                while (true)
                {
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    // 4237328 is 0x0040A810, the point in this routine just past the call.
                    ctx->SetU64(31, (ulong)(4237328));
                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(18));
                    sub_0040ADB0(ctx, ram);
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 4)));
                    ctx->SetU64(2, (ulong)((ctx->GetS64(16)) < (ctx->GetS64(2)) ? 1 : 0));
                    bool cond_1 = ctx->GetU64(2) != (ctx->GetU64(0));
                    ctx->SetS32(18, ctx->GetS32(18) + 132);
                    if (!(cond_1)) break;
                }
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // Function: sub_0040A838 at 0x0040A838
        public static unsafe void sub_0040A838(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4237368, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
            ctx->SetU64(17, (ctx->GetU64(4)) + (ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 4)));
            bool cond_0 = (ctx->GetS64(2)) <= 0;
            ctx->SetU64(16, (ctx->GetU64(0)) + (ctx->GetU64(0)));
            // found marks an early exit, so that the zero written below does not replace the 1
            // left in register 2.
            bool found = false;
            if (!(cond_0))
            {
                ctx->SetU64(18, (ctx->GetU64(0)) + (ctx->GetU64(0)));
                while (true)
                {
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                    // 4237420 is 0x0040A86C, the point in this routine just past the call.
                    ctx->SetU64(31, (ulong)(4237420));
                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(18));
                    sub_0040B360(ctx, ram);
                    // The callee's result is tested before register 2 is overwritten with 1; when
                    // it was nonzero the loop exits and 1 becomes this routine's result.
                    bool cond_1 = ctx->GetU64(2) != (ctx->GetU64(0));
                    ctx->SetS32(2, 1);
                    if (cond_1) { found = true; break; }
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 4)));
                    // The index is advanced only after the callee returns zero, so the count
                    // comparison below reflects how many elements have been checked.
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    ctx->SetU64(2, (ulong)((ctx->GetS64(16)) < (ctx->GetS64(2)) ? 1 : 0));
                    bool cond_2 = ctx->GetU64(2) != (ctx->GetU64(0));
                    ctx->SetS32(18, ctx->GetS32(18) + 132);
                    if (!(cond_2)) break;
                }
            }
            // Reached without found when the count is not positive or every element gave zero;
            // register 2 then returns 0.
            if (!found) ctx->SetU64(2, (ctx->GetU64(0)) + (ctx->GetU64(0)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // Function: sub_0040A8A8 at 0x0040A8A8
        public static unsafe void sub_0040A8A8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4237480, ctx, ram)) return;
            // Raises the stack pointer by 80 before running sub_0040A8B0, so the 176-byte frame
            // that routine builds sits 80 bytes higher than it would on a direct call.
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            sub_0040A8B0(ctx, ram);
        }

        // Function: sub_0040A8B0 at 0x0040A8B0
        public static unsafe void sub_0040A8B0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(4237488, ctx, ram)) return;
            // Reserves 176 bytes: registers 16 to 23 and 30 are saved as 128-bit values at offsets
            // 160 down to 32, the return address at 16, and a 32-bit copy of register 5 at offset
            // 0.
            ctx->SetS32(29, ctx->GetS32(29) + -176);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17));
            ctx->SetU64(16, (ctx->GetU64(0)) + (ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(19));
            ctx->SetU64(17, (ctx->GetU64(4)) + (ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(20));
            // Arguments in registers 6 to 11 are moved into saved registers (11 to 19, 10 to 20, 9
            // to 21, 8 to 22, 7 to 23, and 6 to 30 further down) so they survive each call.
            ctx->SetU64(19, (ctx->GetU64(11)) + (ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(21));
            ctx->SetU64(20, (ctx->GetU64(10)) + (ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(22));
            ctx->SetU64(21, (ctx->GetU64(9)) + (ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(23));
            ctx->SetU64(22, (ctx->GetU64(8)) + (ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(30));
            ctx->SetU64(23, (ctx->GetU64(7)) + (ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
            // Register 5 is kept only as a 32-bit word and reloaded sign-extended on each pass, so
            // its upper 32 bits are not passed on.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(5));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 4)));
            bool cond_0 = (ctx->GetS64(2)) <= 0;
            ctx->SetU64(30, (ctx->GetU64(6)) + (ctx->GetU64(0)));
            if (!(cond_0))
            {
                ctx->SetU64(18, (ctx->GetU64(0)) + (ctx->GetU64(0)));
                while (true)
                {
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                    // Each pass reloads registers 5 to 11 from the saved copies, so sub_003FD328
                    // gets the same extra arguments for every element and only register 4 changes.
                    ctx->SetU64(6, (ctx->GetU64(30)) + (ctx->GetU64(0)));
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                    ctx->SetU64(7, (ctx->GetU64(23)) + (ctx->GetU64(0)));
                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(18));
                    ctx->SetU64(8, (ctx->GetU64(22)) + (ctx->GetU64(0)));
                    ctx->SetU64(9, (ctx->GetU64(21)) + (ctx->GetU64(0)));
                    ctx->SetU64(10, (ctx->GetU64(20)) + (ctx->GetU64(0)));
                    ctx->SetU64(11, (ctx->GetU64(19)) + (ctx->GetU64(0)));
                    // 4237628 is 0x0040A93C, the point in this routine just past the call.
                    ctx->SetU64(31, (ulong)(4237628));
                    // The index is incremented before the call, so afterwards it equals the number
                    // of elements already handled.
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    sub_003FD328(ctx, ram);
                    // Rereading the count after the call means a callee that shrinks or grows the
                    // table changes how many elements are visited.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 4)));
                    ctx->SetU64(2, (ulong)((ctx->GetS64(16)) < (ctx->GetS64(2)) ? 1 : 0));
                    bool cond_1 = ctx->GetU64(2) != (ctx->GetU64(0));
                    ctx->SetS32(18, ctx->GetS32(18) + 132);
                    if (!(cond_1)) break;
                }
            }
            // Restores every saved register from the same offsets used for the saves, then
            // releases the 176-byte frame.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + 176);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}

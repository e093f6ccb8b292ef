/*
 * Four routines work on a structure in guest memory through a CpuContext register file and a raw
 * RAM buffer, following MIPS conventions: arguments in registers 4 to 6, result in register 2,
 * stack pointer in register 29, return address in register 31, and register 0 read as zero, so
 * adding it makes a plain copy. sub_0037C320 and sub_0037C3B8 both store the same constant at
 * offset 20 and handle a pointer kept at offset 52 through sub_00399D98 and sub_00399DA8.
 * sub_0037C438 reads a byte reached through that same pointer. Each entry first lets
 * RuntimeDispatcher.CheckEntry decide whether to run, and ends through RuntimeDispatcher.OnReturn
 * with register 31.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Saves registers 16, 17 and 31 in a 48-byte frame and keeps the structure pointer
        /// (register 4) in 16 and the second argument (register 5) in 17. Every path returns the
        /// structure pointer in register 2.
        /// </summary>
        public static unsafe void sub_0037C320(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x37C320u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Register 31 is set to the address just after each call, so the callee's OnReturn
            // resumes here; the same step comes before every call below.
            ctx->SetU64(31, 0x37C33Cu);
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            sub_00381AA8(ctx, ram);
            // Builds 5111808 + 2232 = 5114040 in two steps and stores it at offset 20, with
            // offsets 52 and 48 set to zero around it.
            ctx->SetS32(3, 5111808);
            ctx->SetS32(2, ctx->GetS32(16) + 52);
            ctx->SetS32(3, ctx->GetS32(3) + 2232);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52u, (uint)(ctx->GetU32(0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, (uint)(ctx->GetU32(3)));
            // The copy is skipped when register 17 holds the address of offset 52 itself.
            // Otherwise the word at register 17 is copied to offset 52 and, if non-zero, passed to
            // sub_00399D88.
            bool cond_0 = ctx->GetU64(17) == ctx->GetU64(2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48u, (uint)(ctx->GetU32(0)));
            if (!cond_0)
            {
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                bool cond_1 = ctx->GetU64(4) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52u, (uint)(ctx->GetU32(4)));
                if (!cond_1)
                {
                    ctx->SetU64(31, 0x37C36Cu);
                    sub_00399D88(ctx, ram);
                }
            }
            // Reads the word at register 17 again after the calls above and stores the word at its
            // offset 16 into offset 8.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16u)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, (uint)(ctx->GetU32(3)));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
            bool cond_2 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            if (!cond_2)
            {
                ctx->SetU64(31, 0x37C38Cu);
                sub_00399D98(ctx, ram);
                // The result of sub_00399D98 is tested before register 2 is reset to the structure
                // pointer. Only a zero result leads to sub_00399DA8, with register 4 reloaded
                // because the call may have changed it.
                bool cond_3 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                if (!cond_3)
                {
                    ctx->SetU64(31, 0x37C39Cu);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                    sub_00399DA8(ctx, ram);
                    ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                }
            }
            // Restores the saved registers in reverse order of the prologue and pops the 48-byte
            // frame.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Uses the same frame and register roles as sub_0037C320. It stores 5114040 at offset 20,
        /// runs the same two-call sequence on the pointer at offset 52, then calls sub_00381C00
        /// with the structure and zero.
        /// </summary>
        public static unsafe void sub_0037C3B8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x37C3B8u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            ctx->SetS32(2, 5111808);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
            ctx->SetS32(2, ctx->GetS32(2) + 2232);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, (uint)(ctx->GetU32(2)));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 52u)));
            bool cond_0 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            if (!cond_0)
            {
                ctx->SetU64(31, 0x37C3ECu);
                sub_00399D98(ctx, ram);
                bool cond_1 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                if (!cond_1)
                {
                    ctx->SetU64(31, 0x37C3FCu);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 52u)));
                    sub_00399DA8(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                }
            }
            else
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            }
            ctx->SetU64(31, 0x37C408u);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00381C00(ctx, ram);
            // Bit 0 of the second argument decides whether the extra call runs. The test is taken
            // before register 2 is overwritten with 5439488.
            ctx->SetU64(2, ctx->GetU64(17) & 1ul);
            bool cond_2 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 5439488);
            if (!cond_2)
            {
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                // The unsigned add wraps at 32 bits: 5439488 + 4294940952 gives 5413144. The word
                // there becomes the first argument to sub_003AD7F8, with the structure as the
                // second and 56 as the third.
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u)));
                ctx->SetU64(31, 0x37C424u);
                ctx->SetS32(6, 56);
                sub_003AD7F8(ctx, ram);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Uses no stack frame. It follows offset 52 of its argument, then offset 12 of that, and
        /// tests the signed byte at offset 8.
        /// </summary>
        public static unsafe void sub_0037C438(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x37C438u, ctx, ram)) return;
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 52u)));
            ctx->SetS32(4, 58);
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u)));
            ctx->SetS32(3, (int)((sbyte)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(2) + 8u))));
            // When that byte equals 58, the result is the signed byte at offset 9 minus 48, so a
            // byte of 51 returns 3. Any other byte returns 6.
            if (ctx->GetU64(3) == ctx->GetU64(4))
            {
                ctx->SetS32(2, (int)((sbyte)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(2) + 9u))));
                ctx->SetS32(2, ctx->GetS32(2) + -48);
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
            ctx->SetS32(2, 6);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Calls sub_00394D48 with the argument moved forward by 36 and zero as the second
        /// argument. Only register 31 is saved, in a 16-byte frame.
        /// </summary>
        public static unsafe void sub_0037C468(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x37C468u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            ctx->SetS32(4, ctx->GetS32(4) + 36);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x37C47Cu);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00394D48(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}

/*
 * Runs one guest routine against the emulated CPU state and RAM. It saves callee-saved registers
 * on a 96-byte stack frame, makes a chain of indirect calls through a table whose address is the
 * first word of an object, and stores most of the float results at fixed RAM addresses. Each
 * indirect call reads a signed 16-bit offset and a target address from the table. It adds the
 * offset to the object pointer to form the first argument in register 4 and hands the target to
 * RuntimeDispatcher.CallIndirect. The object arriving in register 4 drives the first two calls,
 * and the object returned by sub_00249B18 drives the rest.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    /// <summary>
    /// Auto-generated recompiled functions
    /// </summary>
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Registers are addressed by MIPS number through ctx, and every guest memory access goes
        /// through Ps2Memory with ram as the backing store; arguments and results travel in
        /// registers rather than as C# parameters.
        /// </summary>
        public static unsafe void sub_001A7300(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true for 1733376 (0x1A7300, the address in the method's
            // name), the method returns before touching the stack pointer or any register.
            if (RuntimeDispatcher.CheckEntry(1733376, ctx, ram)) return;
            // Register 29 is the stack pointer; the 96 bytes reserved here are added back before
            // the single exit, so the frame balances.
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            // Registers 16 and 17 are saved as full 128-bit values in 16-byte slots at offsets 48
            // and 32.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            // Adding register 0, which reads as zero under the MIPS convention, makes this a plain
            // move; the incoming object pointer goes into callee-saved register 16 so it outlives
            // the calls below.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            // The return address must be saved because each call below overwrites register 31.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
            // Float registers 20 to 23 are saved because they are reused below to hold constants
            // across calls.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88, ctx->GetFpuBits(23));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetFpuBits(22));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetFpuBits(21));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(20));
            // The object's first word is a table address; the entry at +8/+12 gives the offset and
            // the target. Example: if the 16-bit value at +8 is 0xFFF8, the short cast
            // sign-extends it to -8 and register 4 becomes the object address minus 8.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
            uint call0 = ctx->GetU32(2);
            // Register 31 gets the guest address just after this call site, as a jump-and-link
            // would leave it.
            ctx->SetU64(31, 1733432);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(call0, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // Register 2 holds the previous call's result; it is parked in callee-saved register
            // 17 and later passed as the second argument of the +120/+124 call.
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            // Same object, second table entry at +16/+20.
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
            uint call1 = ctx->GetU32(2);
            ctx->SetU64(31, 1733456);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(call1, ctx, ram);
            ctx->SetU64(31, 1733464);
            // The +16/+20 result replaces the object pointer in register 16 and later becomes the
            // third argument.
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            // Direct call; the pointer it returns in register 2 is the second object used for the
            // rest of the routine.
            sub_00249B18(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            // The zero test is taken before the store, and the store to the frame base happens
            // either way, so later reloads from that slot see the value even when it is zero.
            bool cond_1733484 = ctx->GetU64(5) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(5));
            if (!cond_1733484)
            {
                // Only a non-zero second object has its +16/+20 entry called.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                uint call2 = ctx->GetU32(2);
                ctx->SetU64(31, 1733496);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(call2, ctx, ram);
            }
            // Register 7 is reloaded from the frame slot before each call from here on, since
            // callees may change it.
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            // Each float constant is built in two steps: the upper 16 bits are loaded, then the
            // low 16 bits are ORed in, and the bits are moved unchanged into a float register.
            // Float registers 20 to 23 are callee-saved, so these values survive the calls that
            // reuse them as the float argument in register 12.
            ctx->SetS32(1, 1045168128);
            ctx->SetU64(1, ctx->GetU64(1) | 52429);
            ctx->SetFpuBits(23, ctx->GetU32(1));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            // Register 16 is repointed at the fixed base 4784128 after its earlier value was
            // copied into register 6; the store at offset 8988 later relies on it.
            ctx->SetS32(16, 4784128);
            ctx->SetS32(1, 990052352);
            ctx->SetU64(1, ctx->GetU64(1) | 4719);
            ctx->SetFpuBits(20, ctx->GetU32(1));
            // The +120/+124 entry is called with the first call's result in register 5 and the
            // +16/+20 result in register 6.
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124));
            ctx->SetS32(1, 1017315328);
            ctx->SetU64(1, ctx->GetU64(1) | 55050);
            ctx->SetFpuBits(21, ctx->GetU32(1));
            uint call3 = ctx->GetU32(2);
            ctx->SetU64(31, 1733568);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(call3, ctx, ram);
            ctx->SetS32(1, 1036779520);
            ctx->SetU64(1, ctx->GetU64(1) | 52429);
            ctx->SetFpuBits(22, ctx->GetU32(1));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            // From here one pattern repeats: a call through the +104/+108 entry with register 5
            // set to 4915200 plus an offset, register 6 set to 1 and float register 12 set to a
            // constant, after which the float returned in register 0 is stored at 4784128 plus an
            // offset. Example: this call passes 4915200 + 23048 = 4938248, and its result lands at
            // 4784128 + 8976 = 4793104.
            ctx->SetS32(5, 4915200);
            ctx->SetS32(5, ctx->GetS32(5) + 23048);
            ctx->SetFpuBits(12, ctx->GetFpuBits(23));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->SetS32(6, 1);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 104));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 108));
            uint call4 = ctx->GetU32(3);
            ctx->SetU64(31, 1733620);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(call4, ctx, ram);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            // Register 2 is free again after the call and is reused for the store base.
            ctx->SetS32(2, 4784128);
            ctx->SetS32(1, 1028390912);
            ctx->SetU64(1, ctx->GetU64(1) | 52429);
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetS32(5, 4915200);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->SetS32(5, ctx->GetS32(5) + 23080);
            // The previous call's float result is stored while the next call's arguments are being
            // set up; float register 0 is untouched until that call runs.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8976, ctx->GetFpuBits(0));
            ctx->SetS32(6, 1);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108));
            uint call5 = ctx->GetU32(2);
            ctx->SetU64(31, 1733676);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(call5, ctx, ram);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, 4784128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8980, ctx->GetFpuBits(0));
            ctx->SetS32(5, 4915200);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->SetS32(5, ctx->GetS32(5) + 23112);
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            ctx->SetS32(6, 1);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108));
            uint call6 = ctx->GetU32(2);
            ctx->SetU64(31, 1733724);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(call6, ctx, ram);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, 4784128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 9268, ctx->GetFpuBits(0));
            ctx->SetS32(5, 4915200);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->SetS32(5, ctx->GetS32(5) + 23128);
            ctx->SetFpuBits(12, ctx->GetFpuBits(21));
            ctx->SetS32(6, 1);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108));
            uint call7 = ctx->GetU32(2);
            ctx->SetU64(31, 1733772);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(call7, ctx, ram);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, 4784128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 9272, ctx->GetFpuBits(0));
            ctx->SetS32(5, 4915200);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->SetS32(5, ctx->GetS32(5) + 23152);
            ctx->SetFpuBits(12, ctx->GetFpuBits(22));
            ctx->SetS32(6, 1);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108));
            uint call8 = ctx->GetU32(2);
            ctx->SetU64(31, 1733820);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(call8, ctx, ram);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, 4784128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 9276, ctx->GetFpuBits(0));
            ctx->SetS32(5, 4915200);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->SetS32(5, ctx->GetS32(5) + 23176);
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            ctx->SetS32(6, 1);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108));
            uint call9 = ctx->GetU32(2);
            ctx->SetU64(31, 1733868);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(call9, ctx, ram);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, 4784128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 9280, ctx->GetFpuBits(0));
            ctx->SetS32(5, 4915200);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->SetS32(5, ctx->GetS32(5) + 23200);
            ctx->SetFpuBits(12, ctx->GetFpuBits(21));
            ctx->SetS32(6, 1);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108));
            uint call10 = ctx->GetU32(2);
            ctx->SetU64(31, 1733916);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(call10, ctx, ram);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, 4784128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 9284, ctx->GetFpuBits(0));
            ctx->SetS32(5, 4915200);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->SetS32(5, ctx->GetS32(5) + 23232);
            ctx->SetFpuBits(12, ctx->GetFpuBits(22));
            ctx->SetS32(6, 1);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108));
            uint call11 = ctx->GetU32(2);
            ctx->SetU64(31, 1733964);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(call11, ctx, ram);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, 4784128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 9288, ctx->GetFpuBits(0));
            ctx->SetS32(5, 4915200);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->SetS32(5, ctx->GetS32(5) + 23264);
            ctx->SetFpuBits(12, ctx->GetFpuBits(23));
            ctx->SetS32(6, 1);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108));
            uint call12 = ctx->GetU32(2);
            ctx->SetU64(31, 1734012);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(call12, ctx, ram);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, 4784128);
            // This constant needs only the upper half, so no OR follows.
            ctx->SetS32(1, 1092616192);
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetS32(5, 4915200);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->SetS32(5, ctx->GetS32(5) + 23296);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8984, ctx->GetFpuBits(0));
            ctx->SetS32(6, 1);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108));
            uint call13 = ctx->GetU32(2);
            ctx->SetU64(31, 1734064);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(call13, ctx, ram);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            // Integer 10 is stored at base+8988 through register 16. The preceding call's float
            // result stays in register 0 and is replaced by the next call's.
            ctx->SetS32(2, 10);
            ctx->SetS32(5, 4915200);
            ctx->SetS32(1, 1077936128);
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->SetS32(5, ctx->GetS32(5) + 23320);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8988, ctx->GetU32(2));
            ctx->SetS32(6, 1);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108));
            uint call14 = ctx->GetU32(2);
            ctx->SetU64(31, 1734116);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(call14, ctx, ram);
            ctx->SetS32(3, 4784128);
            ctx->SetS32(4, 4784128);
            ctx->SetS32(2, 1);
            // The second object is reloaded, and its zero test decides whether the final call
            // runs.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8996, ctx->GetFpuBits(0));
            bool cond_1734150 = ctx->GetU64(5) == ctx->GetU64(0);
            // A 1 is written at base+9024 whether or not the final call runs.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 9024, ctx->GetU32(2));
            if (!cond_1734150)
            {
                // The final step calls a non-zero second object's +24/+28 entry with that object
                // as the adjusted first argument.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                uint call15 = ctx->GetU32(2);
                ctx->SetU64(31, 1734164);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(call15, ctx, ram);
            }
            // Registers are restored from the same frame offsets the prologue used.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88));
            ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
            // The frame is released so the stack pointer matches its value on entry.
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            // Control returns through the dispatcher using the restored register 31.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}

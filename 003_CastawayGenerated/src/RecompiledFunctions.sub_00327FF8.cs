/*
 * Runs one guest routine over the CpuContext register file and guest ram, taking an object address
 * in r4 and returning 0 or 1 in r2. It clears the object's word at +52, asks a handler reached
 * through an indirect call for a status, and derives a flag in r16 that is 1 when sub_00411188
 * returns zero or when the status has bits 0 and 2 both set. That flag decides whether a word at
 * +928, reached through a pointer at a fixed address, is set to 1, and whether the object's word
 * at +56 becomes 0 or 1. When the flag is clear, sub_003499E8 decides the result. Registers
 * r16–r18 and r31 are kept in a 64-byte stack frame.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_00327FF8(CpuContext* ctx, byte* ram)
        {
            // Returns at once when the dispatcher reports this entry as handled, so this body
            // changes no register or memory.
            if (RuntimeDispatcher.CheckEntry(0x00327FF8, ctx, ram)) return;

            // Opens a 64-byte frame, and the restores at the end use the same offsets as these
            // saves, so the two must change together.
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            ctx->SetS32(2, 5308416);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16)); // SQ r16, 48(r29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17)); // SQ r17, 32(r29)
            ctx->SetS32(16, ctx->GetS32(2) + 19760);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18)); // SQ r18, 16(r29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // SD r31, 0(r29)
            // Keeps the incoming object address in r18, because r4 is reused for call arguments.
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 456));
            var cond0 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            // The word at +456 is re-read before the second call because r4 need not survive the
            // first call.
            if (!cond0)
            {
                ctx->SetU64(31, 0x0032802C);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00463A20(ctx, ram); // jal
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 456));
                ctx->SetU64(31, 0x00328038);
                ctx->SetS32(5, 1);
                sub_00463A20(ctx, ram); // jal
            }
            ctx->SetS32(16, 4849664);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 52, ctx->GetU32(0)); // SW r0, 52(r18)
            ctx->SetU64(31, 0x00328048);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1664));
            sub_00411188(ctx, ram); // jal
            // A zero result skips the query and sets the flag r16 to 1 directly.
            var cond1 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1664));
            if (!cond1)
            {
                ctx->SetU64(31, 0x00328058);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00411190(ctx, ram); // jal
                // The call target is read from +20 of a table found at +520, and the signed
                // halfword at +16 is added to the returned address to form the first argument.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 520));
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                uint targetAddr0 = ctx->GetU32(5);
                ctx->SetU64(31, 0x0032806C);
                ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(targetAddr0, ctx, ram); // jalr
                // Yields 1 only when bits 0 and 2 are both set: 7&5=5, 5^5=0, so 1; 4&5=4, 4^5=1,
                // so 0.
                ctx->SetU64(16, ctx->GetU64(2) & 5);
                ctx->SetU64(2, ctx->GetU64(16) ^ 5);
                ctx->SetU64(16, ctx->GetU64(2) < 1 ? 1UL : 0UL);
            }
            else
            {
                ctx->SetS32(16, 1);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 56));
            var cond2 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(16) ^ 1);
            // Runs only when the object's word at +56 is nonzero and the flag is set.
            if (!cond2 && ctx->GetU64(16) != ctx->GetU64(0))
            {
                ctx->SetS32(17, ctx->GetS32(17) + 19760);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 456));
                var cond3 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, 5373952);
                if (!cond3)
                {
                    ctx->SetU64(31, 0x003280AC);
                    sub_00463978(ctx, ram); // jal
                    ctx->SetU64(31, 0x003280B4);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 456));
                    sub_00459870(ctx, ram); // jal
                    ctx->SetS32(2, 5373952);
                }
                ctx->SetS32(4, 1);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 22284));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 928, ctx->GetU32(4)); // SW r4, 928(r3)
                ctx->SetU64(2, ctx->GetU64(16) ^ 1);
            }
            var cond4 = ctx->GetU64(16) != ctx->GetU64(0);
            // Stores the inverted flag, so +56 becomes 0 after a set flag and 1 otherwise.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 56, ctx->GetU32(2)); // SW r2, 56(r18)
            var cond5 = false;
            // When the flag is clear, a zero result from sub_003499E8 clears the word at +928 and
            // returns 0; every other path returns 1.
            if (!cond4)
            {
                ctx->SetU64(31, 0x003280D8);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_003499E8(ctx, ram); // jal
                cond5 = ctx->GetU64(2) == ctx->GetU64(0);
                // Loaded here for the pointer read in the zero-result branch below.
                ctx->SetS32(4, 5373952);
            }
            if (cond5)
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 22284));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 928, ctx->GetU32(0)); // SW r0, 928(r3)
            }
            else
            {
                ctx->SetS32(2, 1);
            }
            // Restores the saved registers and the frame, then hands r31 to the dispatcher as the
            // return address.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
        }

    }
}

/*
 * Walks seven begin/end word pairs inside the structure whose address arrives in register 4. Each
 * nonzero begin word is passed to sub_003C0540, and when bit 0 of register 5 is set, the structure
 * itself then goes to sub_003C0480. CPU registers live in ctx and memory in ram. The routine
 * reserves 112 bytes of stack, saves registers 16 to 21 and 31 there, and restores them before
 * returning through RuntimeDispatcher.OnReturn. The pairs sit at offsets 108, 92, 76, 60, 40, 20
 * and 0, and each goes through the same compare, step and conditional-call sequence in that order.
 */
using System.Runtime;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
                
        public static unsafe void sub_00150E60(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true the routine returns at once, before the stack pointer
            // or any saved register is touched, so that path needs no restore.
            if (RuntimeDispatcher.CheckEntry(0x00150E60u, ctx, ram)) return;
            // Register 29 is the stack pointer. The 112-byte frame holds six 128-bit saves at
            // offsets 16 to 96 and the 64-bit register 31 at offset 0, and every path below
            // reaches the matching restore and the +112 at the end.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -112));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
            // Registers 16 and 17 keep copies of the incoming registers 4 and 5, because the loads
            // and calls that follow overwrite those two.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 108));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(21));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Reads the begin word at offset 108 and the end word at offset 112 of the structure.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 108));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
            // Values are compared as unsigned 64-bit numbers; when begin is not below end the
            // stepping loop is skipped.
            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1ul : 0ul);
            if (ctx->GetU64(2) == ctx->GetU64(0)){
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            }
            else
            {
            // Steps register 3 by 60 until a compare finds it at or past the end. The compare sees
            // the value before each increment, so register 3 ends one stride beyond the first
            // value not below the end: begin 0 and end 100 give 60, then 120 (compare true), then
            // 180 (compare false).
            ctx->SetS32(3, (int)(ctx->GetS32(3) + 60));
            do
            {
            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1ul : 0ul);
            ctx->SetS32(3, (int)(ctx->GetS32(3) + 60));
            } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            }
            // A zero begin word skips the call; otherwise that word is passed in register 4 to
            // sub_003C0540.
            if (ctx->GetU64(4) == ctx->GetU64(0)){
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 92));
            }
            else
            {
            // Register 31 is loaded before each call and is restored from the frame at exit, so
            // the values set here do not reach the caller.
            ctx->SetU64(31, 1380052);
            sub_003C0540(ctx, ram);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 92));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 92));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
            // Only bit 0 of the second argument is kept, in register 21, because register 5 is
            // reused for end words; this bit decides the final call.
            ctx->SetU64(21, ctx->GetU64(17) & 1ul);
            // Registers 17 to 20 hold the addresses of the pairs at offsets 76, 60, 40 and 20 and
            // are read again after calls, which relies on the callees leaving them intact as this
            // routine does for its own caller.
            ctx->SetS32(17, (int)(ctx->GetS32(16) + 76));
            ctx->SetS32(18, (int)(ctx->GetS32(16) + 60));
            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1ul : 0ul);
            ctx->SetS32(19, (int)(ctx->GetS32(16) + 40));
            ctx->SetS32(20, (int)(ctx->GetS32(16) + 20));
            if (ctx->GetU64(2) == ctx->GetU64(0)){
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            }
            else
            {
            // Same stepping pattern as the first pair, with a stride of 4, for the pair at offset
            // 92.
            ctx->SetS32(3, (int)(ctx->GetS32(3) + 4));
            do
            {
            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1ul : 0ul);
            ctx->SetS32(3, (int)(ctx->GetS32(3) + 4));
            } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            }
            if (!(ctx->GetU64(4) == ctx->GetU64(0))){
            ctx->SetU64(31, 1380140);
            sub_003C0540(ctx, ram);
            }
            // Pair at offset 76, addressed through register 17 and stepped by 4.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1ul : 0ul);
            if (ctx->GetU64(2) == ctx->GetU64(0)){
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            }
            else
            {
            ctx->SetS32(3, (int)(ctx->GetS32(3) + 4));
            do
            {
            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1ul : 0ul);
            ctx->SetS32(3, (int)(ctx->GetS32(3) + 4));
            } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0)){
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 60));
            }
            else
            {
            ctx->SetU64(31, 1380212);
            sub_003C0540(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 60));
            }
            // Pair at offset 60, addressed through register 18 and stepped by 4.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1ul : 0ul);
            if (ctx->GetU64(2) == ctx->GetU64(0)){
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            }
            else
            {
            ctx->SetS32(3, (int)(ctx->GetS32(3) + 4));
            do
            {
            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1ul : 0ul);
            ctx->SetS32(3, (int)(ctx->GetS32(3) + 4));
            } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0)){
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40));
            }
            else
            {
            ctx->SetU64(31, 1380284);
            sub_003C0540(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40));
            }
            // Pair at offset 40, addressed through register 19; this pair and the next two use a
            // stride of 8.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1ul : 0ul);
            if (ctx->GetU64(2) == ctx->GetU64(0)){
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            }
            else
            {
            ctx->SetS32(3, (int)(ctx->GetS32(3) + 8));
            do
            {
            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1ul : 0ul);
            ctx->SetS32(3, (int)(ctx->GetS32(3) + 8));
            } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0)){
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
            }
            else
            {
            ctx->SetU64(31, 1380356);
            sub_003C0540(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
            }
            // Pair at offset 20, addressed through register 20.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1ul : 0ul);
            if (ctx->GetU64(2) == ctx->GetU64(0)){
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
            }
            else
            {
            ctx->SetS32(3, (int)(ctx->GetS32(3) + 8));
            do
            {
            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1ul : 0ul);
            ctx->SetS32(3, (int)(ctx->GetS32(3) + 8));
            } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0)){
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
            else
            {
            ctx->SetU64(31, 1380428);
            sub_003C0540(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
            // For the last pair at offset 0, the begin word is copied into register 4 before
            // stepping, so the null test below sees the original word and not the stepped register
            // 3.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1ul : 0ul);
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            if (!(ctx->GetU64(2) == ctx->GetU64(0))){
            ctx->SetS32(3, (int)(ctx->GetS32(3) + 8));
            // Tests before each increment like the do-while loops above, with one stride already
            // added before the first test.
            while(true)
            {
            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1ul : 0ul);
            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
            ctx->SetS32(3, (int)(ctx->GetS32(3) + 8));
            }
            }
            if (!(ctx->GetU64(4) == ctx->GetU64(0))){
            ctx->SetU64(31, 1380496);
            sub_003C0540(ctx, ram);
            }
            // With bit 0 of the second argument clear, sub_003C0480 is skipped; otherwise it
            // receives the structure address from register 16.
            if (ctx->GetU64(21) == ctx->GetU64(0)){
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            }
            else
            {
            ctx->SetU64(31, 1380512);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            }
            // Restores the saved registers from the same frame slots the prologue used, releases
            // the 112-byte frame and returns to the value register 31 held on entry.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 112));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }    }
}

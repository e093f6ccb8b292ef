/*
 * Two routines work on an object passed in register 4 and held in register 16; its word at offset
 * 196 holds flag bits. sub_0028C398 does its work only when sub_001249A0 returns zero for index 6.
 * It fills offset 208 and, when its second argument is zero, also offset 204. It writes the object
 * into offset 28 of the object at offset 184, passes offset 136 to sub_00142C80 and sets bit 6
 * (value 64). sub_0028C4B0 does its work only when the same query returns nonzero: it zeroes that
 * offset 28, passes offset 136, and the word at 204 plus 4 when nonzero, to sub_00142D38, and
 * clears bits 6 and 7. Both save registers 16, 17 and 31 in a 48-byte frame and leave through
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static unsafe void sub_0028C398(CpuContext* ctx, byte* ram)
        {
            // Dispatch table probe
            if (RuntimeDispatcher.CheckEntry(2671512u, ctx, ram)) return;

            // Frame layout: register 16 is saved at sp+32, register 17 at sp+16 and register 31 at
            // sp+0, and every path restores them from those slots.
            ctx->SetS32(29, ctx->GetS32(29) - 48);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            // Register 17 keeps the caller's second argument, which later chooses between reusing
            // offset 204 as it is and refilling it.
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(4, ctx->GetS32(16) + 196);
            ctx->SetU64(31, 2671548ul);
            ctx->SetS32(5, 6);
            sub_001249A0(ctx, ram);
            // A nonzero result skips all the work; register 16 is restored here because this path
            // jumps straight to the shared tail that restores only 17 and 31.
            if (ctx->GetU64(2) != ctx->GetU64(0)) {

            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            } else {

            ctx->SetS32(4, 4980736);
            ctx->SetU64(31, 2671568ul);
            // The argument is built in two steps, 4980736 + 23448 = 5004184, and the value
            // sub_0027BD20 returns becomes the second argument to sub_00142F10.
            ctx->SetS32(4, ctx->GetS32(4) + 23448);
            sub_0027BD20(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184u));
            ctx->SetU64(31, 2671580ul);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00142F10(ctx, ram);
            if (ctx->GetU64(17) != ctx->GetU64(0)) {

            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184u));
            } else {

            // Register 17 was zero, so offset 204 is refilled: a nonzero global word at 5308416 +
            // 19452 supplies the word at its offset 944, otherwise sub_00294910 is called with the
            // object and the word at offset 44 of the object at offset 184.
            ctx->SetS32(2, 5308416);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19452u));
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184u));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2671624ul);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44u));
            sub_00294910(ctx, ram);
            } else {

            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 944u));
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 204u, ctx->GetU32(2));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 204u));
            // With a nonzero object at offset 204, the call target comes from the table its first
            // word points to: the signed 16-bit value at table+16 is added to the object pointer
            // to form the first argument, and the word at table+20 is the target.
            if (!(ctx->GetU64(5) == ctx->GetU64(0))) {

            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
            uint _callTarget = ctx->GetU32(2);
            ctx->SetU64(31, 2671660ul);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_callTarget, ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 204u));
            }
            ctx->SetU64(31, 2671672ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184u));
            sub_00142E60(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 204u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184u));
            ctx->SetS32(5, ctx->GetS32(2) + 4);
            ctx->SetU64(31, 2671692ul);
            // This keeps a null from turning into 4: a word of 0x1000 at offset 204 passes 0x1004,
            // while a word of 0 passes 0.
            if (ctx->GetU64(2) == 0) ctx->SetU64(5, ctx->GetU64(0));
            sub_00142C80(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184u));
            }

            ctx->SetS32(5, ctx->GetS32(16) + 136);
            // The object pointer goes into offset 28 of the object at offset 184; sub_0028C4B0
            // writes zero into the same field.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28u, ctx->GetU32(16));
            ctx->SetU64(31, 2671712ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184u));
            sub_00142C80(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184u));
            ctx->SetS32(4, 5308416);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44u));
            // Copies the word at offset 44 of the object at offset 184 into the global word at
            // 5308416 + 20120.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20120u, ctx->GetU32(2));
            ctx->SetU64(31, 2671736ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
            sub_00279B18(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184u));
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            // The result of sub_00279B18 is kept at offset 208 and also passed on, with a zero
            // third argument, to sub_00142EC8.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 208u, ctx->GetU32(2));
            ctx->SetU64(31, 2671756ul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00142EC8(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u));
            // 64 is 1 << 6, the same index the opening sub_001249A0 query used.
            ctx->SetU64(2, ctx->GetU64(2) | 64ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 196u, ctx->GetU32(2));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            // Register 31 now holds the caller's return address again, so the dispatcher resumes
            // the caller.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static unsafe void sub_0028C4B0(CpuContext* ctx, byte* ram)
        {
            // Dispatch table probe
            if (RuntimeDispatcher.CheckEntry(2671792u, ctx, ram)) return;

            ctx->SetS32(29, ctx->GetS32(29) - 48);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(5, 6);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
            // Register 17 holds the address of the flag word at offset 196 so that both
            // sub_001249A0 queries can reload it into register 4.
            ctx->SetS32(17, ctx->GetS32(16) + 196);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 2671828ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_001249A0(ctx, ram);
            // The result is captured before register 4 is reloaded, since that reload happens on
            // both paths; a zero result skips all the work and goes straight to the epilogue.
            bool _cond0 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            if (!(_cond0)) {

            ctx->SetU64(31, 2671844ul);
            ctx->SetS32(5, 7);
            sub_001249A0(ctx, ram);
            // A zero result for index 7 skips the two array lookups below.
            if (ctx->GetU64(2) == ctx->GetU64(0)) {

            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184u));
            } else {

            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 192u));
            // Each lookup reads one word from an array: index 3 at offset 200 with base B at
            // offset 192 reads the word at B + 12, and the second lookup uses the same index with
            // the base at offset 188.
            ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184u));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetU64(31, 2671880ul);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            sub_00142D38(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 188u));
            ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184u));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetU64(31, 2671908ul);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            sub_00142D38(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184u));
            }

            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28u, ctx->GetU32(0));
            // The word at offset 908 is passed as its address plus 136, while the word at offset
            // 888 is passed as it is; each call is skipped when its word is zero.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 908u));
            if (ctx->GetU64(5) == ctx->GetU64(0)) {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 888u));
            } else {

            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184u));
            ctx->SetU64(31, 2671940ul);
            ctx->SetS32(5, ctx->GetS32(5) + 136);
            sub_00142D38(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 888u));
            }
            if (ctx->GetU64(5) == ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184u));
            } else {

            ctx->SetU64(31, 2671960ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184u));
            sub_00142D38(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184u));
            }
            ctx->SetU64(31, 2671972ul);

            ctx->SetS32(5, ctx->GetS32(16) + 136);
            sub_00142D38(ctx, ram);
            // Mirrors the +4 argument sub_0028C398 passed for the word at offset 204, here handed
            // to sub_00142D38; a zero word skips the call.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 204u));
            if (ctx->GetU64(5) == ctx->GetU64(0)) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u));
            } else {

            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184u));
            ctx->SetU64(31, 2671996ul);
            ctx->SetS32(5, ctx->GetS32(5) + 4);
            sub_00142D38(ctx, ram);
            ctx->SetS32(2, 5308416);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19452u));
            if (ctx->GetU64(2) == ctx->GetU64(0)) {

            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u));
            } else {

            // The indirect call uses the object's word at offset 8 as a table: the signed halfword
            // at table+24 is added to object+4 to form the first argument, the word at table+28 is
            // the target, and the second argument is the word at offset 136 of the global word's
            // target.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 204u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 136u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
            ctx->SetS32(4, ctx->GetS32(4) + 4);
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 24u));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
            uint _callTarget = ctx->GetU32(6);
            ctx->SetU64(31, 2672044ul);
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
            RuntimeDispatcher.CallIndirect(_callTarget, ctx, ram);

            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u));
            }
            }
            // -129 and -65 clear bits 7 and 6, so flags of 0xC1 become 0x01 while every other bit
            // is kept.
            ctx->SetS32(3, -129);
            ctx->SetS32(4, -65);
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 196u, ctx->GetU32(2));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            // The frame is popped only after all three saved registers are read back from it.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}

/*
 * Runs one routine against a CPU register context and a memory image. After an entry check, it
 * saves registers 16 to 19 and 31 in an 80-byte stack frame. It keeps register 4 in register 17
 * and stores register 5 at offset 188 from it. It may fill a word at 4784128 + 10540 through two
 * helper calls. It then makes a chain of calls on the address 136 bytes past register 17, picking
 * some argument values from the word at offset 188. Finally it restores the saved registers and
 * passes the restored register 31 to the dispatcher on return.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using static System.Runtime.Intrinsics.X86.Avx;
using static System.Runtime.Intrinsics.X86.Avx2;
using static System.Runtime.Intrinsics.X86.Avx512F;
using static System.Runtime.Intrinsics.X86.Avx512BW;
using static System.Runtime.Intrinsics.X86.AvxVnni;
using static System.Runtime.Intrinsics.X86.Bmi1;
using static System.Runtime.Intrinsics.X86.Bmi2;
using static System.Runtime.Intrinsics.X86.Fma;
using static System.Runtime.Intrinsics.X86.Lzcnt;
using static System.Runtime.Intrinsics.X86.Pclmulqdq;
using static System.Runtime.Intrinsics.X86.Popcnt;
using static System.Runtime.Intrinsics.X86.Sse;
using static System.Runtime.Intrinsics.X86.Sse2;
using static System.Runtime.Intrinsics.X86.Sse3;
using static System.Runtime.Intrinsics.X86.Sse41;
using static System.Runtime.Intrinsics.X86.Sse42;
using static System.Runtime.Intrinsics.X86.Ssse3;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_002D2210(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher claims this entry, the function returns at once, before touching
            // the stack pointer or any saved register.
            if (RuntimeDispatcher.CheckEntry(0x002D2210u, ctx, ram)) return;
            // Register 29 serves as the stack pointer: it drops by 80 here and rises by 80 at the
            // end, and every save offset below (64, 48, 32, 16, 0) must match its restore.
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(16));
            ctx->SetS32(16, unchecked((int)4784128));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            // Register 16 holds the base 4784128 only until it is reused for the block address
            // further down, so this word is read through it first.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 10540u)));
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(19));
            bool bc_0_taken = (ctx->GetU64(2) != ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU64(31));
            // This block runs only when the word equals register 0. It calls sub_003C03B0 with 140
            // in register 4 and passes that call's register 2 on to sub_00273678. It then writes
            // the final register 2 back, so the read that follows sees the stored value.
            if (!bc_0_taken)
            {
                ctx->SetU64(31, 2957892u);
                ctx->SetS32(4, 140);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2957900u);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00273678(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 10540u), (uint)(ctx->GetU32(2)));
                }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 10540u)));
            ctx->SetS32(5, unchecked((int)6553600));
            ctx->SetU64(5, ctx->GetU64(5) | 44053u);
            // Register 31 is set before every call, and the caller's value saved at offset 0 is
            // what is finally handed to OnReturn.
            ctx->SetU64(31, 2957924u);
            // Register 16 now holds the block address (register 17 + 136). After sub_002737C8 it
            // is copied into register 19, and registers 16 and 19 serve as register 4 for the
            // later calls.
            ctx->SetS32(16, ctx->GetS32(17) + 136);
            sub_002737C8(ctx, ram);
            ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
            // The second argument is stored at offset 188 and read back from memory before each
            // use, so any change made by the calls in between is seen.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 188u), (uint)(ctx->GetU32(18)));
            ctx->SetU64(31, 2957940u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0027D850(ctx, ram);
            ctx->SetS32(5, unchecked((int)5046272));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2957956u);
            // Register 5 becomes 5046272 + 6000 = 5052272; the later calls use offsets 6024 and
            // 6064 from the same base.
            ctx->SetS32(5, ctx->GetS32(5) + 6000);
            sub_0027DA00(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 188u)));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2957972u);
            // Register 5 becomes 1 only when the word at offset 188 is 0: a word of 0 gives 1, and
            // a word of 3 gives 0.
            ctx->SetU64(5, (ulong)(ctx->GetU64(5) < 1u ? 1u : 0u));
            sub_00276758(ctx, ram);
            ctx->SetS32(5, unchecked((int)5046272));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2957988u);
            ctx->SetS32(5, ctx->GetS32(5) + 6024);
            sub_0027DA00(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 188u)));
            ctx->SetS32(2, 1);
            bool bc_244_taken = (ctx->GetU64(3) != ctx->GetU64(2));
            ctx->SetS32(2, unchecked((int)5046272));
            // A word equal to 1 selects base + 6040; any other value selects base + 6048.
            if (!bc_244_taken)
            {
                ctx->SetS32(2, unchecked((int)5046272));
                ctx->SetS32(5, ctx->GetS32(2) + 6040);
                }
            else
            {
                ctx->SetS32(5, ctx->GetS32(2) + 6048);
                }
            ctx->SetU64(31, 2958028u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0027E2C0(ctx, ram);
            ctx->SetS32(5, unchecked((int)5046272));
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 2958044u);
            ctx->SetS32(5, ctx->GetS32(5) + 6064);
            sub_0027DA00(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 188u)));
            ctx->SetS32(2, 2);
            bool bc_324_taken = (ctx->GetU64(3) != ctx->GetU64(2));
            ctx->SetS32(2, unchecked((int)5046272));
            // This test is the same choice as above, but it compares the word at offset 188 with 2
            // instead of 1.
            if (!bc_324_taken)
            {
                ctx->SetS32(2, unchecked((int)5046272));
                ctx->SetS32(5, ctx->GetS32(2) + 6040);
                }
            else
            {
                ctx->SetS32(5, ctx->GetS32(2) + 6048);
                }
            ctx->SetU64(31, 2958084u);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_0027E2C0(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 188u)));
            bool bc_368_taken = (ctx->GetU64(2) != ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // When the word at offset 188 equals register 0, sub_002E5FD0 gets 1 and 1 in
            // registers 5 and 6. Otherwise both come from register 0. Register 7 comes from
            // register 0 in both cases, and register 4 is always register 17.
            if (!bc_368_taken)
            {
                ctx->SetS32(5, 1);
                ctx->SetS32(6, 1);
                ctx->SetU64(31, 2958112u);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                sub_002E5FD0(ctx, ram);
                }
            else
            {
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 2958136u);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                sub_002E5FD0(ctx, ram);
                }
            ctx->SetU64(31, 2958144u);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_0027D910(ctx, ram);
            // These loads restore registers 16 to 19 and 31 from the same offsets they were saved
            // at, undoing the prologue before the stack pointer rises.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0u)));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}

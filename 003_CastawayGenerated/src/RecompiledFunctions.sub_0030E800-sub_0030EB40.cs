/*
 * Two routines run against guest state held in a CpuContext and a flat ram buffer, using register
 * numbers MIPS-style: register 29 is the stack pointer, register 31 is the link value, and
 * registers 4–11 carry arguments. sub_0030E800 takes a pointer in register 4 and a second value in
 * register 5. It returns early when a word reached through that pointer is zero. Otherwise it runs
 * a fixed chain of calls that alternates sub_003D6990 and sub_004535C8 over a shared stack buffer.
 * sub_0030EB40 runs a fixed sequence of calls and field stores on the structure passed in register
 * 4, then hands the same pointer back in register 2. Both methods start with
 * RuntimeDispatcher.CheckEntry, end with OnReturn, and restore every register they save.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// The method builds a 304-byte frame. It keeps 128-bit copies of registers 16–21 at
        /// offsets 272 down to 192, the link value at 176, and FPU 21 and FPU 20 at 296 and 288.
        /// Offsets 160–172 form a four-float block, offset 32 is a scratch buffer, and offsets 0, 8
        /// and 16 carry extra call arguments.
        /// </summary>
        public static void sub_0030E800(CpuContext* ctx, byte* ram)
        {
            // CheckEntry receives 3205120, which is 0x0030E800, the number in the method name.
            // When it returns true the method exits before the stack pointer changes, so nothing
            // needs restoring.
            if (RuntimeDispatcher.CheckEntry(3205120u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -304);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(19));
            // Register 18 keeps the incoming register 4 for the whole method, and register 19
            // keeps the incoming register 5. Both are copied back into argument registers before
            // calls, because the code itself reuses registers 4 and 5 for other arguments.
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(21));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 296u, ctx->GetFpuBits(21));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetFpuBits(20));
            // This is a two-level load: the word at register 18 is an address, and the word 436
            // bytes past it picks the path. Zero jumps straight to the epilogue, so every call
            // below runs only for a nonzero value.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 436u));
            bool zero_0 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
            if (!zero_0)
            {
                // Register 20 becomes the fixed address 5308416 + 19760 = 5328176. The word 440
                // past it is read again into register 4 or 3 before each use rather than kept, so
                // a change made to it by a callee is picked up.
                ctx->SetS32(2, 5308416);
                ctx->SetS32(20, ctx->GetS32(2) + 19760);
                // FPU registers get values as raw bit patterns: an integer goes into register 1
                // and its bits are copied unchanged. For FPU 21, the first constant supplies the
                // upper bits and the OR with 52429 fills the low 16 bits. FPU 20 and FPU 21 keep
                // these values through the branch and are restored at exit.
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(20, ctx->GetU32(1));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 440u));
                ctx->SetS32(1, 1045168128);
                ctx->SetU64(1, ctx->GetU64(1) | 52429u);
                ctx->SetFpuBits(21, ctx->GetU32(1));
                // Register 31 is set just before every call to a value inside this routine's
                // range, for example 3205220, which is 100 past the entry value. This method
                // itself ends by handing register 31 to OnReturn.
                ctx->SetU64(31, 3205220u);
                // Register 21 holds 1 for the rest of the branch. It is written into stack word 16
                // before each sub_004535C8 call and is chosen as the flag in the test near the
                // end.
                ctx->SetS32(21, 1);
                sub_004537F8(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 440u));
                // sub_00440560 receives FPU 20 in f13, a constant in f12, 1 in register 5, and the
                // pointer read again from register 20 + 440.
                ctx->SetFpuBits(13, ctx->GetFpuBits(20));
                ctx->SetS32(1, 1097859072);
                ctx->SetFpuBits(12, ctx->GetU32(1));
                ctx->SetU64(31, 3205244u);
                ctx->SetS32(5, 1);
                sub_00440560(ctx, ram);
                // Register 17 points at the four-float block at stack offset 160. All four words
                // are filled with FPU 20, then copied one word at a time to offsets 96–108 of the
                // structure found at register 20 + 440.
                ctx->SetS32(17, ctx->GetS32(29) + 160);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetFpuBits(20));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetFpuBits(20));
                ctx->SetS32(5, 5046272);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetFpuBits(20));
                ctx->SetS32(4, ctx->GetS32(29) + 32);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetFpuBits(20));
                // 5046272 + 28824 = 5075096. The base 5046272 recurs with offsets 28824, 28856,
                // 28888, 28904, 28920 and 28936, one per sub_003D6990 call, each 32 or 16 bytes
                // past the one before.
                ctx->SetS32(5, ctx->GetS32(5) + 28824);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 440u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
                ctx->SetS32(2, ctx->GetS32(3) + 96);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 96u, ctx->GetFpuBits(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 164u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 168u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 172u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(0));
                // f12–f14 take three consecutive floats from offsets 1632–1640 of the structure at
                // register 18. The second sub_003D6990 call loads a similar triple from 1820–1828.
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1632u));
                ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1636u));
                ctx->SetU64(31, 3205332u);
                ctx->SetFpuBits(14, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1640u));
                // Each sub_003D6990 call gets the stack buffer at offset 32 in register 4. The
                // sub_004535C8 call that follows gets the same address in register 6, so the
                // buffer links each pair of calls.
                sub_003D6990(ctx, ram);
                // This setup repeats before every sub_004535C8 call. Offset 160 gets FPU 21 and
                // offset 164 (register 17 + 4) gets a per-call value. Register 7 points at the
                // block, and registers 8–11 and stack words 0 and 8 are zeroed. Stack word 16 gets
                // 1 from register 21, and register 5 gets the saved register-19 value.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetFpuBits(21));
                ctx->SetS32(6, ctx->GetS32(29) + 32);
                ctx->SetS32(1, 1036779520);
                ctx->SetU64(1, ctx->GetU64(1) | 52429u);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 440u));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetFpuBits(0));
                ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(0));
                ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
                ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(21));
                ctx->SetU64(31, 3205400u);
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                sub_004535C8(ctx, ram);
                ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1824u));
                ctx->SetS32(5, 5046272);
                ctx->SetFpuBits(14, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1828u));
                ctx->SetS32(4, ctx->GetS32(29) + 32);
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1820u));
                ctx->SetU64(31, 3205428u);
                ctx->SetS32(5, ctx->GetS32(5) + 28856);
                sub_003D6990(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetFpuBits(21));
                ctx->SetS32(6, ctx->GetS32(29) + 32);
                ctx->SetS32(1, 1041825792);
                ctx->SetU64(1, ctx->GetU64(1) | 39322u);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 440u));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetFpuBits(0));
                ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(0));
                ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
                ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(21));
                ctx->SetU64(31, 3205496u);
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                sub_004535C8(ctx, ram);
                // The next table address (5046272 + 28888) is kept in register 16, which the
                // prologue saved. It is copied into register 5 only after sub_00308258 returns.
                ctx->SetS32(16, 5046272);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 3205512u);
                ctx->SetS32(16, ctx->GetS32(16) + 28888);
                sub_00308258(ctx, ram);
                // Register 2 is loaded again from the word at register 18 because the earlier copy
                // was overwritten. The floats at offsets 92 and 96 of that address are then
                // blended using FPU 0.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                // FPU 0 is read after sub_00308258 returns, so it holds whatever the calls left
                // there. FPU 20 becomes f20 − f0, and f12 = [p+96]·f0 + [p+92]·(f20 − f0).
                // Example: f20 = 2, f0 = 0.5, [p+92] = 4 and [p+96] = 10 give f20 = 1.5 and f12 =
                // 4·1.5 + 10·0.5 = 11. FPU 20 keeps the new value until the epilogue restores it.
                ctx->F[20] = Ps2Float.Sub(ctx->F[20], ctx->F[0]);
                ctx->SetS32(4, ctx->GetS32(29) + 32);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 92u));
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 96u));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[20]);
                ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
                ctx->SetU64(31, 3205552u);
                ctx->F[12] = Ps2Float.Add(ctx->F[12], ctx->F[1]);
                sub_003D6990(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetFpuBits(21));
                ctx->SetS32(6, ctx->GetS32(29) + 32);
                ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 440u));
                ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(0));
                ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
                ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(21));
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 3205608u);
                // In this block the value written to register 17 + 4 is FPU 21 itself, so offsets
                // 160 and 164 both hold it.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetFpuBits(21));
                sub_004535C8(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                ctx->SetS32(5, 5046272);
                ctx->SetS32(4, ctx->GetS32(29) + 32);
                ctx->SetS32(5, ctx->GetS32(5) + 28904);
                ctx->SetU64(31, 3205632u);
                // Only f12 is loaded here, from offset 92 of the freshly read pointer. The similar
                // call after the next sub_004535C8 loads offset 96 instead.
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 92u));
                sub_003D6990(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetFpuBits(21));
                ctx->SetS32(6, ctx->GetS32(29) + 32);
                ctx->SetS32(1, 1050214400);
                ctx->SetU64(1, ctx->GetU64(1) | 39322u);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 440u));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetFpuBits(0));
                ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(0));
                ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
                ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(21));
                ctx->SetU64(31, 3205700u);
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                sub_004535C8(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                ctx->SetS32(5, 5046272);
                ctx->SetS32(4, ctx->GetS32(29) + 32);
                ctx->SetS32(5, ctx->GetS32(5) + 28920);
                ctx->SetU64(31, 3205724u);
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 96u));
                sub_003D6990(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetFpuBits(21));
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetS32(1, 1051918336);
                ctx->SetU64(1, ctx->GetU64(1) | 13107u);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(6, ctx->GetS32(29) + 32);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 440u));
                ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetFpuBits(0));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(0));
                ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
                ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(21));
                ctx->SetU64(31, 3205792u);
                ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
                sub_004535C8(ctx, ram);
                ctx->SetS32(2, 5046272);
                // The flag for register 6 comes from the word 688 past the pointer stored at
                // register 20 + 464. Zero gives 0. Otherwise the XOR with 8 turns exactly 8 into
                // 0, which also gives 0, and any other nonzero value gives register 21's 1.
                // Examples: 8 → 0, 3 → 1, 0 → 0.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 464u));
                ctx->SetS32(5, ctx->GetS32(2) + 28936);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 688u));
                bool zero_1 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                if (!zero_1)
                {
                    ctx->SetU64(2, ctx->GetU64(2) ^ 8u);
                    ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                    bool zero_2 = ctx->GetU64(2) == 0u;
                    if (zero_2)
                    {
                        ctx->SetU64(6, ctx->GetU64(0));
                    }
                }
                // Of the six sub_003D6990 calls, this one alone also receives that flag in
                // register 6.
                ctx->SetU64(31, 3205836u);
                ctx->SetS32(4, ctx->GetS32(29) + 32);
                sub_003D6990(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetFpuBits(21));
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetS32(1, 1053556736);
                ctx->SetU64(1, ctx->GetU64(1) | 52429u);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 440u));
                ctx->SetS32(6, ctx->GetS32(29) + 32);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetFpuBits(0));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(21));
                ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(0));
                ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
                ctx->SetU64(31, 3205904u);
                ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
                // This is the last of the six sub_004535C8 calls. Its word at offset 164 comes
                // from the constant built just above.
                sub_004535C8(ctx, ram);
            }
            // The epilogue uses exactly the prologue's offsets and is reached from both the zero
            // case and the full branch. It restores registers 16–21, the link value and FPU 20–21,
            // releases 304 bytes, and passes register 31 to OnReturn.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 296u));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 288u));
            ctx->SetS32(29, ctx->GetS32(29) + 304);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// The method uses a 32-byte frame with the 128-bit register 16 at offset 16 and the link
        /// value at offset 0. Register 16 keeps the incoming register-4 pointer across every call.
        /// </summary>
        public static void sub_0030EB40(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3205952u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
            ctx->SetU64(31, 3205976u);
            // Addresses 384 and 192 past the pointer go to sub_003ED128 and sub_003DB680, in that
            // order.
            ctx->SetS32(4, ctx->GetS32(16) + 384);
            sub_003ED128(ctx, ram);
            ctx->SetU64(31, 3205984u);
            ctx->SetS32(4, ctx->GetS32(16) + 192);
            sub_003DB680(ctx, ram);
            // Words at offsets 596, 676 and 664 are zeroed after those two calls and before
            // sub_00346500. The stores are interleaved with building register 5.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 596u, ctx->GetU32(0));
            // Register 5 is built in two steps: SetS32 places the negative upper part, then the OR
            // with 59851 fills the low 16 bits. It is the second argument to sub_00346500.
            ctx->SetS32(5, -22282240);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 676u, ctx->GetU32(0));
            ctx->SetU64(5, ctx->GetU64(5) | 59851u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 664u, ctx->GetU32(0));
            ctx->SetU64(31, 3206012u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00346500(ctx, ram);
            ctx->SetU64(31, 3206020u);
            // sub_003C03B0 is called with 12. Its result in register 2 is stored at offset 584
            // before it is passed as register 4 to sub_003E86E0, so the field is written before
            // that call runs.
            ctx->SetS32(4, 12);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 3206032u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 584u, ctx->GetU32(2));
            sub_003E86E0(ctx, ram);
            ctx->SetU64(31, 3206040u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00346220(ctx, ram);
            // Register 2 returns the same pointer that arrived in register 4.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            // The 32-byte frame is released after register 16 and the link value are reloaded, and
            // OnReturn receives the restored register 31.
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}

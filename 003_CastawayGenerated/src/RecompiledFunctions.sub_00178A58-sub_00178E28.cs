/*
 * These functions act on an emulated MIPS CPU context and its RAM. They use the usual MIPS
 * register roles: arguments in registers 4–7 ($a0–$a3), results in 2 ($v0), the stack pointer in
 * 29 and the return address in 31, with registers 16 and 17 saved whole as 128-bit values in the
 * stack frame. Each function first asks RuntimeDispatcher.CheckEntry whether to skip its body, and
 * leaves through RuntimeDispatcher.OnReturn with $ra. Several of them read or write one object's
 * fields at offsets 400, 448, 452–463 and 492, and two of them make indirect calls through a
 * stored signed 16-bit offset and a function address. Global words at 0x00490000+8164 and +8168
 * feed the calls made by four of them.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Calls sub_0015A078 and then sub_00151AE8 to find a record. It returns 0 in $v0 if either
        /// call yields 0. Otherwise it picks an object from that record and calls a function taken
        /// from the object's entry at +76, then returns 1.
        /// </summary>
        public static unsafe void sub_00178A58(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true for this address, the body is skipped entirely,
            // including the frame setup.
            if (RuntimeDispatcher.CheckEntry(0x178A58u, ctx, ram)) return;
            // Builds a 32-byte frame: the full 128-bit $s0 goes at sp+16 and $ra at sp+0. Both are
            // restored at L_0x178ad0 on every path.
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x178A6Cul); // jal 0x0015A078
            // The incoming $a2 is kept in $s0 because it must survive the first call and is passed
            // as $a1 to the second. This line runs before the call, the way a branch delay slot
            // does.
            ctx->SetU64(16, (ctx->GetU64(6) + ctx->GetU64(0)));
            // sub_0015A078 receives the caller's $a0 and $a1 unchanged.
            sub_0015A078(ctx, ram);
            // beq $v0,$zero,0x00178a88
            bool isNull = (ctx->GetU64(2) == ctx->GetU64(0));
            // $a0 is set from $v0 before the branch is taken, so the second call gets the first
            // call's result as its first argument.
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            // A zero result from sub_0015A078 skips the second call and ends with $v0 = 0.
            if (!isNull)
            {
                ctx->SetU64(31, 0x178A7Cul); // jal 0x00151AE8
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                sub_00151AE8(ctx, ram);
                // $v1 holds the record found by sub_00151AE8. All of the record reads below go
                // through $v1.
                ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                // bne $v1,$zero,0x00178a90
                bool found = (ctx->GetU64(3) != ctx->GetU64(0));
                // $v0 is loaded with 0x00490000 whether or not the record was found. It serves
                // only as the base for the global read at +8168 after L_0x178a90.
                ctx->SetS32(2, 4784128); // lui $v0,$0049 -> 0x00490000
                if (found)
                {
                    goto L_0x178a90;
                }
            }
            // b 0x00178ad0
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            goto L_0x178ad0;
            // The object is chosen in order. The word at record+20 is used if it is nonzero;
            // otherwise the record at record+24 is followed and its word at +20 is used. If both
            // are 0, $a3 stays 0.
            L_0x178a90:
            ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3)) + 20u)));
            // beq $a0,$zero,0x00178aa4
            bool noDirect = (ctx->GetU64(4) == ctx->GetU64(0));
            // The global word at 0x00490000+8168 becomes the second argument ($a1) of the indirect
            // call.
            ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2)) + 8168u)));
            if (!noDirect)
            {
                // b 0x00178ab4
                ctx->SetU64(7, (ctx->GetU64(4) + ctx->GetU64(0)));
                goto L_0x178ab4;
            }
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3)) + 24u)));
            // beq $v0,$zero,0x00178ab4
            bool noParent = (ctx->GetU64(2) == ctx->GetU64(0));
            // $a3 is cleared before the parent test so that a zero parent pointer leaves the
            // object as 0.
            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!noParent)
            {
                ctx->SetS32(7, (int)(int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2)) + 20u)));
            }
            // $a3 now holds the chosen object. Its word at +76 points to an entry that has a
            // signed 16-bit offset at +16 and a function address at +20.
            L_0x178ab4:
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(7)) + 76u)));
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(2)) + 16u)));
            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2)) + 20u)));
            // The function address is captured into a local before $a0 is rewritten, so the target
            // does not depend on the argument setup.
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x178ACCul); // jalr $v1
            // The first argument is the object plus the signed offset. For example, an object at
            // 0x00500000 with an offset of -8 gives $a0 = 0x004FFFF8.
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            // The callee receives $a0 = adjusted object, $a1 = the global word and $a2 = 0.
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            // Any $v0 the callee returns is replaced with 1 to report success.
            ctx->SetS32(2, 1);
            L_0x178ad0:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29)) + 16u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29)) + 0u)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        }

        /// <summary>
        /// Clears the words at $a0+268 and $a0+272 and copies a 12-byte block from a fixed global
        /// address into $a0+28. It then makes an indirect call through an entry reached from the
        /// global object at 0x00490000+8168, passing $a1 = $a0+28. Whatever $v0 the callee sets is
        /// returned unchanged.
        /// </summary>
        public static unsafe void sub_00178AE0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x178AE0u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            ctx->SetS32(2, 5308416);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(3, 4784128);
            // Register 0 always reads as zero, so these stores clear the two words.
            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(4)) + 268u), (uint)ctx->GetU32(0));
            ctx->SetS32(5, ctx->GetS32(4) + 28);
            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(4)) + 272u), (uint)ctx->GetU32(0));
            // $t1 becomes 0x00510000 - 21552, the source address of the 12-byte block.
            ctx->SetS32(9, ctx->GetS32(2) + -21552);
            // The left/right load pair reads 8 bytes from $t1 into $a2 even when the address is
            // not 8-byte aligned. The word at +8 goes into $a3, which is still holding it as the
            // fourth argument at the call.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ((ctx->GetU32(9)) + 7u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ((ctx->GetU32(9)) + 0u));
            ctx->SetS32(7, (int)(int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(9)) + 8u)));
            // The store pair writes those 8 bytes at $a0+28..35 without needing alignment, and the
            // next line writes the third word at +36.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ((ctx->GetU32(4)) + 35u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ((ctx->GetU32(4)) + 28u));
            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(4)) + 36u), (uint)ctx->GetU32(7));
            // $a2 is overwritten with the global object pointer. It remains the callee's third
            // argument.
            ctx->SetS32(6, (int)(int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3)) + 8168u)));
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(6)) + 96u)));
            // As in sub_00178A58, the entry has a signed 16-bit offset (here at +368) that adjusts
            // the object for $a0, and a 32-bit function address (at +372).
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(2)) + 368u)));
            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2)) + 372u)));
            ctx->SetU64(31, 0x178B30ul); // jalr $v1
            ctx->SetU64(8, (uint)(ctx->GetU32(3)));
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            // The target is held in $t0, zero-extended from $v1, and $ra is set to 0x178B30 for
            // the callee.
            RuntimeDispatcher.CallIndirect(ctx->GetU32(8), ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29)) + 0u)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        }

        /// <summary>
        /// Returns the word at $a0+20.
        /// </summary>
        public static unsafe void sub_00178B48(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x178B48u, ctx, ram)) return;
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(4)) + 20u)));
            RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        }

        /// <summary>
        /// Returns the word at $a0+0.
        /// </summary>
        public static unsafe void sub_00178B50(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x178B50u, ctx, ram)) return;
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(4)) + 0u)));
            RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        }

        /// <summary>
        /// Returns the word at $a0+4.
        /// </summary>
        public static unsafe void sub_00178B60(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x178B60u, ctx, ram)) return;
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(4)) + 4u)));
            RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        }

        /// <summary>
        /// Clears the word at $a0+24, then continues into sub_00178B70 with the same registers, so
        /// both functions take the same $a0 and $a1.
        /// </summary>
        public static unsafe void sub_00178B68(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x178B68u, ctx, ram)) return;
            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(4)) + 24u), (uint)ctx->GetU32(0));
            sub_00178B70(ctx, ram);
        }

        /// <summary>
        /// Stores the address 0x004B0000+4464 at $a0+104. It then calls sub_00179620 on the
        /// sub-object at $a0+400 with $a1 = 2, and calls sub_0016E5D8 with the original $a0 and
        /// $a1. The last call's $v0 is returned.
        /// </summary>
        public static unsafe void sub_00178B70(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x178B70u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            ctx->SetS32(2, 4915200);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
            // The 32-bit constant is built in two steps: the upper half is loaded, then 4464 is
            // added.
            ctx->SetS32(2, ctx->GetS32(2) + 4464);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
            ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(16)) + 104u), (uint)ctx->GetU32(2));
            // $a0+400 is the same address that sub_00178E28 returns and whose word sub_00178D88
            // tests.
            ctx->SetS32(4, ctx->GetS32(16) + 400);
            ctx->SetU64(31, 0x178BA0ul); // jal 0x00179620
            ctx->SetS32(5, 2);
            sub_00179620(ctx, ram);
            // $s0 and $s1 keep the original arguments across the first call, which is why they
            // were saved in the frame.
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x178BACul); // jal 0x0016E5D8
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
            sub_0016E5D8(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29)) + 32u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29)) + 16u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29)) + 0u)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        }

        /// <summary>
        /// Passes the caller's $a0 as $a1 and the global word at 0x00490000+8164 as $a0 to
        /// sub_00158380, then returns that call's $v0.
        /// </summary>
        public static unsafe void sub_00178BC0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x178BC0u, ctx, ram)) return;
            ctx->SetU64(5, (ctx->GetU64(4) + ctx->GetU64(0)));
            ctx->SetS32(2, 4784128);
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2)) + 8164u)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x178BDCul); // jal 0x00158380
            sub_00158380(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29)) + 0u)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        }

        /// <summary>
        /// Does the same as sub_00178BC0 with the same global word, but calls sub_00159ED0.
        /// </summary>
        public static unsafe void sub_00178BE8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x178BE8u, ctx, ram)) return;
            ctx->SetU64(5, (ctx->GetU64(4) + ctx->GetU64(0)));
            ctx->SetS32(2, 4784128);
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2)) + 8164u)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x178C04ul); // jal 0x00159ED0
            sub_00159ED0(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29)) + 0u)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        }

        /// <summary>
        /// Uses the selector in $a1 to store the float bit pattern of $f12 into one field of $a0: 7
        /// → +52, 8 → +56, 15 → +60, 16 → +64. For 7 and 8 it also sets the word at +492 to 1. Any
        /// other selector writes nothing.
        /// </summary>
        public static unsafe void sub_00178C10(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x178C10u, ctx, ram)) return;
            ctx->SetS32(2, 8);
            bool isEight = (ctx->GetU64(5) == ctx->GetU64(2));
            // The signed test against 9 splits the selectors into two groups. Negative values land
            // in the below-nine group and match neither 7 nor 8.
            ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 9L ? 1 : 0));
            if (isEight)
            {
                ctx->SetS32(2, 1);
                // $v0 was set to 1 just above, and that value is what gets stored at +492.
                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(4)) + 56u), ctx->GetFpuBits(12));
                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(4)) + 492u), (uint)ctx->GetU32(2));
                RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
                return;
            }
            // Below nine only 7 is accepted. For example, $a1 = 3 fails both tests and returns
            // with $v0 = 1 and nothing written.
            bool notBelowNine = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 7);
            if (!notBelowNine)
            {
                bool isSeven = (ctx->GetU64(5) == ctx->GetU64(2));
                ctx->SetS32(2, 1);
                if (!isSeven)
                {
                    RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
                    return;
                }
                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(4)) + 52u), ctx->GetFpuBits(12));
                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(4)) + 492u), (uint)ctx->GetU32(2));
                RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
                return;
            }
            // Selectors of nine or more are compared with 15 and then 16. Both of these paths, and
            // any unmatched value, return with $v0 = 16.
            ctx->SetS32(2, 15);
            bool isFifteen = (ctx->GetU64(5) == ctx->GetU64(2));
            ctx->SetS32(2, 16);
            if (isFifteen)
            {
                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(4)) + 60u), ctx->GetFpuBits(12));
                RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
                return;
            }
            if (ctx->GetU64(5) == ctx->GetU64(2))
            {
                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(4)) + 64u), ctx->GetFpuBits(12));
            }
            RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        }

        /// <summary>
        /// Clears the same selector-chosen field that sub_00178C10 sets (7 → +52, 8 → +56, 15 →
        /// +60, 16 → +64) by writing zero. It does not touch +492.
        /// </summary>
        public static unsafe void sub_00178C80(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x178C80u, ctx, ram)) return;
            ctx->SetS32(2, 8);
            bool isEight = (ctx->GetU64(5) == ctx->GetU64(2));
            ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 9L ? 1 : 0));
            if (isEight)
            {
                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(4)) + 56u), (uint)ctx->GetU32(0));
                RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
                return;
            }
            bool notBelowNine = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 7);
            if (!notBelowNine)
            {
                if (ctx->GetU64(5) != ctx->GetU64(2))
                {
                    RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
                    return;
                }
                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(4)) + 52u), (uint)ctx->GetU32(0));
                RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
                return;
            }
            ctx->SetS32(2, 15);
            bool isFifteen = (ctx->GetU64(5) == ctx->GetU64(2));
            ctx->SetS32(2, 16);
            if (isFifteen)
            {
                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(4)) + 60u), (uint)ctx->GetU32(0));
                RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
                return;
            }
            if (ctx->GetU64(5) == ctx->GetU64(2))
            {
                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(4)) + 64u), (uint)ctx->GetU32(0));
            }
            RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        }

        /// <summary>
        /// Calls sub_0015A078 with the two arguments swapped to obtain a record. It computes a
        /// scaled difference of the record's words at +112 and +108, then stores the word at $a0+0
        /// into +44 of the record's +108 object. Finally it calls sub_00347AB0 with the global word
        /// at 0x00510000+20136.
        /// </summary>
        public static unsafe void sub_00178CE0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x178CE0u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
            ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Swapping the arguments means sub_0015A078 sees the caller's $a1 as $a0 and the
            // caller's $a0 as $a1. The caller's $a0 is also kept in $s0.
            ctx->SetU64(4, (ctx->GetU64(5) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x178CFCul); // jal 0x0015A078
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_0015A078(ctx, ram);
            ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2)) + 108u)));
            ctx->SetS32(4, -286392320);
            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2)) + 112u)));
            // $a0 is built as 0xEEEE0000 | 0xEEEF, the constant used as the multiplier below.
            ctx->SetU64(4, (ctx->GetU64(4) | 61167u));
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16)) + 0u)));
            ctx->SetS32(6, 5308416);
            // The difference is a signed 32-bit subtraction of word+108 from word+112.
            ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(5));
            // The full signed 64-bit product is formed, and LO and HI receive its low and high 32
            // bits, each sign-extended to 64 bits.
            long mult_result_00178d50 = (long)((long)ctx->GetS32(3)) * (long)((long)ctx->GetS32(4));
            ctx->LO = (ulong)((int)mult_result_00178d50);
            ctx->HI = (ulong)((int)(mult_result_00178d50 >> 32));
            ctx->SetS32(3, (int)mult_result_00178d50);
            // Only the low 32 bits of the product are kept, then shifted right arithmetically by
            // 2. A zero difference gives 0 here.
            ctx->SetS32(3, ctx->GetS32(3) >> 2);
            // bne $v1,$zero,0x00178d48
            if ((ctx->GetU64(3) != ctx->GetU64(0)))
            {
                goto L_0x178d48;
            }
            // When the scaled value is 0, $a1 is cleared. The store below then uses 0 as its base
            // instead of the word at record+108.
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            L_0x178d48:
            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(5)) + 44u), (uint)ctx->GetU32(2));
            ctx->SetU64(31, 0x178D30ul); // jal 0x00347AB0
            // This load fills $a0 for sub_00347AB0. The call's result is not used here.
            ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(6)) + 20136u)));
            sub_00347AB0(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29)) + 16u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29)) + 0u)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        }

        /// <summary>
        /// Swaps $a0 and $a1 through $v0 and calls sub_00159158, returning its $v0.
        /// </summary>
        public static unsafe void sub_00178D40(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x178D40u, ctx, ram)) return;
            ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            ctx->SetU64(4, (ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x178D58ul); // jal 0x00159158
            ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
            sub_00159158(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29)) + 0u)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        }

        /// <summary>
        /// Copies the first 8 bytes of the 12-byte block at $a1 into $a0+452..459 using
        /// unaligned-safe load and store pairs.
        /// </summary>
        public static unsafe void sub_00178D68(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x178D68u, ctx, ram)) return;
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ((ctx->GetU32(5)) + 7u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ((ctx->GetU32(5)) + 0u));
            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(5)) + 8u)));
            // The stores mirror the loads: the left part ends at byte 459 and the right part
            // starts at byte 452.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ((ctx->GetU32(4)) + 459u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ((ctx->GetU32(4)) + 452u));
            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(4)) + 460u), (uint)ctx->GetU32(3));
            // This zero store follows the copy of the third word to the same address, so +460
            // always ends as 0.
            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(4)) + 460u), (uint)ctx->GetU32(0));
            RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        }

        /// <summary>
        /// Returns 0 when the word at $a0+400 is 0. Otherwise it builds on the stack the float
        /// vector of fields +8, +12, +16 minus fields +452, +456, +460, calls sub_00170010 to fill
        /// a buffer at sp+16 from it, passes that buffer to sub_0017BB38, and returns 1.
        /// </summary>
        public static unsafe void sub_00178D88(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x178D88u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
            // $s1 keeps the object for both calls, and $s0 points to the local buffer at sp+16.
            // Both are saved at sp+48 and sp+64, with $ra at sp+32.
            ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
            // The nonzero test on +400 matches the sub-object address that sub_00178E28 returns.
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17)) + 400u)));
            bool isEmpty = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(17) + 8);
            if (isEmpty)
            {
                goto L_0x178e14;
            }
            ctx->SetS32(3, ctx->GetS32(17) + 452);
            // Loads and subtractions are interleaved: f2 = [+16] - [+460], f1 = [+12] - [+456], f0
            // = [+8] - [+452]. $f3 is reused after its first subtraction.
            ctx->SetFpuBits(2, (uint)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2)) + 8u)));
            ctx->SetS32(16, ctx->GetS32(29) + 16);
            ctx->SetFpuBits(3, (uint)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3)) + 8u)));
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2)) + 4u)));
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
            // Ps2Float.Sub performs the subtraction in place of plain C# float arithmetic.
            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[3]);
            ctx->SetFpuBits(4, (uint)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3)) + 4u)));
            ctx->SetFpuBits(3, (uint)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17)) + 452u)));
            ctx->SetU64(6, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17)) + 8u)));
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29)) + 8u), ctx->GetFpuBits(2));
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29)) + 4u), ctx->GetFpuBits(1));
            ctx->SetU64(31, 0x178DF0ul); // jal 0x00170010
            // The vector is laid out at sp+0, sp+4 and sp+8 in x, y, z order. For example, (5,2,1)
            // minus (1,1,1) stores (4,1,0).
            Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(29)) + 0u), ctx->GetFpuBits(0));
            // sub_00170010 receives $a0 = sp+16 (buffer), $a1 = object and $a2 = sp (vector).
            sub_00170010(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x178DFCul); // jal 0x0017BB38
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            // The buffer filled by the previous call is passed as $a1 with the object as $a0.
            sub_0017BB38(ctx, ram);
            ctx->SetS32(2, 1);
            goto L_0x178e1c;
            L_0x178e14:
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            L_0x178e1c:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29)) + 64u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29)) + 48u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29)) + 32u)));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        }

        /// <summary>
        /// Returns the word at $a0+448.
        /// </summary>
        public static unsafe void sub_00178E20(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x178E20u, ctx, ram)) return;
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(4)) + 448u)));
            RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        }

        /// <summary>
        /// Returns the address $a0+400 without reading memory. This is the sub-object that
        /// sub_00178B70 passes to sub_00179620.
        /// </summary>
        public static unsafe void sub_00178E28(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x178E28u, ctx, ram)) return;
            ctx->SetS32(2, ctx->GetS32(4) + 400);
            RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        }

    }
}

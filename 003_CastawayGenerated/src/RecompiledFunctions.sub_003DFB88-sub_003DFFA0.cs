/*
 * These routines work on guest memory through a CpuContext and a raw ram pointer. They take
 * arguments in registers 4 to 7 and leave results in register 2, following the MIPS calling
 * convention that their instruction tags name. Most handle zero-terminated strings of 16-bit
 * units: measuring, comparing with and without a limit, copying, padding, appending, searching for
 * a unit or a substring, and converting to and from byte strings. sub_003DFB88 and sub_003DFC00
 * derive arguments from a structure's fields and pass them to other routines. sub_003DFED0 passes
 * a stack buffer to sub_003D6990 and then hands the same buffer to sub_003DFF48. Each body begins
 * with RuntimeDispatcher.CheckEntry and is skipped when that returns true, and most end by handing
 * register 31 to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public unsafe static partial class RecompiledFunctions {

    // Function: 0x003DFB88


    public static void sub_003DFB88(CpuContext* ctx, byte* ram) {
        // Takes a structure pointer in register 4, keeps it in register 16 and makes four calls.
        // The first is sub_003DFC00 with the word at offset 8 and offset 28. Then sub_003D5120
        // runs with 1, that word and offset 32, and again with 0, the word plus 1 and offset 36.
        // Last, sub_003DFC00 runs with the word plus 1 and offset 40. Registers 16 and 17 are
        // callee-saved and used here, and 31 is overwritten by each call, so all three go into a
        // 48-byte frame.
        if (RuntimeDispatcher.CheckEntry(0x003DFB88u, ctx, ram)) return;
        ctx->SetS32(29, (int)ctx->GetS32(29) + -48);  /* daddiu */
        // The full 128-bit register contents are stored, so the upper halves survive as well.
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 32, ctx->GetVec(16));  /* sqc2 */
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 16, ctx->GetVec(17));  /* sqc2 */
        ctx->SetU64(16, (ulong)(ctx->GetS64(4) + ctx->GetS64(0)));  /* daddu */
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ulong)ctx->GetU64(31));  /* sd */
        ctx->SetS32(6, (int)ctx->GetS32(16) + 28);  /* addiu */
        // Setting register 31 mirrors the link write of jal. The line after it is the jump's delay
        // slot, so it runs here, before the callee starts.
        ctx->SetU64(31, 4062120ul);  /* jal 0x3dfc00 */
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + (uint)(int)(8 + 0)));  /* lw */
        sub_003DFC00(ctx, ram);  /* jal target */
        // Register 5 is not preserved across calls under the convention, so the word at offset 8
        // is loaded again.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + (uint)(int)(8 + 0)));  /* lw */
        ctx->SetU64(4, (ulong)ctx->GetS64(16) + (ulong)ctx->GetS64(0));  /* daddu */
        ctx->SetS32(7, (int)ctx->GetS32(16) + 32);  /* addiu */
        ctx->SetU64(31, 4062140ul);  /* jal 0x3d5120 */
        ctx->SetS32(5, 1);  /* addiu */
        sub_003D5120(ctx, ram);  /* jal target */
        // Register 17 is callee-saved. Once incremented, this word survives the next call and
        // serves the final sub_003DFC00 call too.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + (uint)(int)(8 + 0)));  /* lw */
        ctx->SetU64(4, (ulong)ctx->GetS64(16) + (ulong)ctx->GetS64(0));  /* daddu */
        ctx->SetS32(7, (int)ctx->GetS32(16) + 36);  /* addiu */
        ctx->SetU64(5, (ulong)ctx->GetS64(0) + (ulong)ctx->GetS64(0));  /* daddu */
        ctx->SetS32(17, (int)ctx->GetS32(17) + 1);  /* addiu */
        ctx->SetU64(31, 4062168ul);  /* jal 0x3d5120 */
        ctx->SetU64(6, (ulong)ctx->GetS64(17) + (ulong)ctx->GetS64(0));  /* daddu */
        sub_003D5120(ctx, ram);  /* jal target */
        ctx->SetU64(4, (ulong)ctx->GetS64(16) + (ulong)ctx->GetS64(0));  /* daddu */
        ctx->SetU64(5, (ulong)ctx->GetS64(17) + (ulong)ctx->GetS64(0));  /* daddu */
        ctx->SetU64(31, 4062184ul);  /* jal 0x3dfc00 */
        // Register 4 was just reset to the structure address, so this is offset 40 of that
        // structure.
        ctx->SetS32(6, (int)ctx->GetS32(4) + 40);  /* addiu */
        sub_003DFC00(ctx, ram);  /* jal target */
        // Register 2 is not touched while restoring, so whatever the last sub_003DFC00 call left
        // there reaches the caller.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 32));  /* lqc2 */
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 16));  /* lqc2 */
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));  /* ld */
        ctx->SetS32(29, (int)ctx->GetS32(29) + 48);  /* addiu */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: 0x003DFC00


    public static void sub_003DFC00(CpuContext* ctx, byte* ram) {
        // Computes an address from a structure at register 4 and an index in register 5. It then
        // calls sub_003D4FA0 with register 4 unchanged, that address in register 5 and register 6
        // as the caller left it. The address is the word at offset 4, plus index times the signed
        // 16-bit value at offset 56, plus the signed bytes at offsets 58 and 60. For example,
        // 0x1000 + 3 × 16 + 2 + (-1) = 0x1031.
        if (RuntimeDispatcher.CheckEntry(0x003DFC00u, ctx, ram)) return;
        ctx->SetS32(29, (int)ctx->GetS32(29) + -16);  /* daddiu */
        ctx->SetU64(3, (ulong)ctx->GetS64(4) + (ulong)ctx->GetS64(0));  /* daddu */
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ulong)ctx->GetU64(31));  /* sd */
        ctx->SetS32(7, (short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + (uint)(int)(24 + 32)));  /* lh */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + (uint)(int)(0 + 4)));  /* lw */
        // Only LO, the low 32 bits of the product, is used afterwards, so a product beyond 32 bits
        // wraps.
        ctx->LO = unchecked((ulong)(int)((long)ctx->GetS32(5) * (long)ctx->GetS32(7))); ctx->HI = unchecked((ulong)(int)(((long)ctx->GetS32(5) * (long)ctx->GetS32(7)) >> 32));  /* mult1 */
        ctx->SetS32(5, (int)ctx->LO);  /* mflo1 */
        ctx->SetS32(8, (sbyte)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(3) + (uint)(int)(26 + 32)));  /* lb */
        ctx->SetS32(7, (sbyte)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(3) + (uint)(int)(28 + 32)));  /* lb */
        ctx->SetS32(2, (int)ctx->GetS32(2) + (int)ctx->GetS32(5));  /* addu */
        ctx->SetS32(2, (int)ctx->GetS32(2) + (int)ctx->GetS32(8));  /* addu */
        ctx->SetU64(31, 4062256ul);  /* jal 0x3d4fa0 */
        // Delay slot: the final sum reaches register 5 before sub_003D4FA0 runs.
        ctx->SetS32(5, (int)ctx->GetS32(2) + (int)ctx->GetS32(7));  /* addu */
        sub_003D4FA0(ctx, ram);  /* jal target */
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));  /* ld */
        ctx->SetS32(29, (int)ctx->GetS32(29) + 16);  /* addiu */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: 0x003DFC40


    public static void sub_003DFC40(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x003DFC40u, ctx, ram)) return;
        // Counts the 16-bit units before the first zero unit at register 4 and returns the count
        // in register 2. Register 4 is left advanced. An empty string gives 0, and units 0x41,
        // 0x42, 0 give 2.
        ctx->SetZ32(2, (ushort)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(4) + (uint)(int)(0 + 0)));  /* lhu */
        ctx->SetU64(3, (ulong)ctx->GetS64(0) + (ulong)ctx->GetS64(0));  /* daddu */
        bool loop_cond;
        if (ctx->GetS64(2) != ctx->GetS64(0)) {
        do {
            ctx->SetS32(4, (int)ctx->GetS32(4) + 2);  /* addiu */
            ctx->SetZ32(2, (ushort)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(4) + (uint)(int)(0 + 0)));  /* lhu */
            loop_cond = ctx->GetS64(2) != ctx->GetS64(0);
            // The count rises once for each nonzero unit checked, including on the pass that reads
            // the terminator, so 'AB' goes 1 and then 2.
            ctx->SetS32(3, (int)ctx->GetS32(3) + 1);  /* addiu */
        } while (loop_cond);            /* bnel */
        }
        ctx->SetU64(2, (ulong)ctx->GetS64(3) + (ulong)ctx->GetS64(0));  /* daddu */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: 0x003DFC70


    public static void sub_003DFC70(CpuContext* ctx, byte* ram) {
        // Compares two zero-terminated 16-bit strings at registers 4 and 5 and returns in register
        // 2 the difference of the first unequal pair, or 0 when both end together. Units are
        // zero-extended before subtracting, so the sign orders them as unsigned values: 'AB'
        // against 'AC' gives 0x42 - 0x43 = -1.
        if (RuntimeDispatcher.CheckEntry(0x003DFC70u, ctx, ram)) return;
        bool loop_cond;
        do {
            ctx->SetZ32(3, (ushort)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(4) + (uint)(int)(0 + 0)));  /* lhu */
            ctx->SetZ32(6, (ushort)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(5) + (uint)(int)(0 + 0)));  /* lhu */
            ctx->SetS32(2, (int)ctx->GetS32(3) - (int)ctx->GetS32(6));  /* subu */
            if (ctx->GetS64(2) != ctx->GetS64(0)) break;
            bool b_result = ctx->GetS64(3) != ctx->GetS64(0);
            ctx->SetS32(4, (int)ctx->GetS32(4) + 2);  /* addiu */
            // Equal units that are zero mean both strings ended, and register 2 already holds 0
            // from the subtraction.
            if (!b_result) break;
            loop_cond = ctx->GetS64(6) != ctx->GetS64(0);
            ctx->SetS32(5, (int)ctx->GetS32(5) + 2);  /* addiu */
        } while (loop_cond);            /* bnel */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: 0x003DFCA0


    public static void sub_003DFCA0(CpuContext* ctx, byte* ram) {
        // Copies the zero-terminated 16-bit string at register 5 to register 4, terminator
        // included, and returns the original destination in register 2. An empty source writes
        // only the zero unit.
        if (RuntimeDispatcher.CheckEntry(0x003DFCA0u, ctx, ram)) return;
        ctx->SetZ32(3, (ushort)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(5) + (uint)(int)(0 + 0)));  /* lhu */
        ctx->SetU64(2, (ulong)ctx->GetS64(4) + (ulong)ctx->GetS64(0));  /* move */
        if (ctx->GetS64(3) != ctx->GetS64(0)) {
        bool loop_cond;
        do {
            Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU32(4) + (uint)(int)(0 + 0), (ushort)(uint)ctx->GetU32(3));  /* sh */
            ctx->SetS32(5, (int)ctx->GetS32(5) + 2);  /* addiu */
            ctx->SetZ32(3, (ushort)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(5) + (uint)(int)(0 + 0)));  /* lhu */
            loop_cond = ctx->GetS64(3) != ctx->GetS64(0);
            ctx->SetS32(4, (int)ctx->GetS32(4) + 2);  /* addiu */
        } while (loop_cond);            /* bnel */
        }
        // The loop stops on reading zero without storing it, so the terminator is written here.
        Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU32(4) + (uint)(int)(0 + 0), (ushort)(uint)ctx->GetU32(0));  /* sh */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: 0x003DFCD0


    public static void sub_003DFCD0(CpuContext* ctx, byte* ram) {
        // Copies at most register 6 units from the string at register 5 to register 4 and returns
        // the original destination. If the source ends sooner, the rest of those units are filled
        // with zeros. A source of register 6 units or more gets exactly that many copied and no
        // terminator. With count 4 and source 'AB', it writes 'A', 'B', 0, 0.
        if (RuntimeDispatcher.CheckEntry(0x003DFCD0u, ctx, ram)) return;
        ctx->SetZ32(3, (ushort)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(5) + (uint)(int)(0 + 0)));  /* lhu */
        ctx->SetU64(2, (ulong)ctx->GetS64(4) + (ulong)ctx->GetS64(0));  /* move */
        if (ctx->GetS64(3) != ctx->GetS64(0)) {
        // With a count of 0 nothing is written, since this block and the padding loop both test
        // register 6.
        if (ctx->GetS64(6) != ctx->GetS64(0)) {
        Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU32(4) + (uint)(int)(0 + 0), (ushort)(uint)ctx->GetU32(3));  /* sh */
        bool loop_cond;
        do {
            ctx->SetS32(5, (int)ctx->GetS32(5) + 2);  /* addiu */
            ctx->SetZ32(3, (ushort)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(5) + (uint)(int)(0 + 0)));  /* lhu */
            ctx->SetS32(4, (int)ctx->GetS32(4) + 2);  /* addiu */
            bool b_result = ctx->GetS64(3) != ctx->GetS64(0);
            // The count drops once per stored unit. When the loop ends, register 4 already points
            // past the last store, which is where padding begins.
            ctx->SetS32(6, (int)ctx->GetS32(6) + -1);  /* addiu */
            if (b_result && ctx->GetS64(6) != ctx->GetS64(0)) {
            loop_cond = ctx->GetS64(3) != ctx->GetS64(0);
            Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU32(4) + (uint)(int)(0 + 0), (ushort)(uint)ctx->GetU32(3));  /* sh */
            } else {
                break;
            }
        } while (loop_cond);            /* bnel */
        }
        }
        // Register 6 now holds the units still owed, and each one gets a zero. Source 'AB' with
        // count 4 leaves two; an empty source pads the whole count.
        if (ctx->GetS64(6) != ctx->GetS64(0)) {
        {
        bool loop_cond;
        do {
            Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU32(4) + (uint)(int)(0 + 0), (ushort)(uint)ctx->GetU32(0));  /* sh */
            ctx->SetS32(6, (int)ctx->GetS32(6) + -1);  /* addiu */
            loop_cond = ctx->GetS64(6) != ctx->GetS64(0);
            ctx->SetS32(4, (int)ctx->GetS32(4) + 2);  /* addiu */
        } while (loop_cond);            /* bnel */
        }
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: 0x003DFD30


    public static void sub_003DFD30(CpuContext* ctx, byte* ram) {
        // Compares at most register 6 units of the strings at registers 4 and 5 and returns the
        // last difference in register 2. The result is 0 when they agree up to the limit or up to
        // a shared terminator. Register 8 counts compared pairs before the limit test, so 'ABC'
        // against 'ABD' gives 0 with limit 2 and -1 with limit 3.
        if (RuntimeDispatcher.CheckEntry(0x003DFD30u, ctx, ram)) return;
        ctx->SetU64(8, (ulong)ctx->GetS64(0) + (ulong)ctx->GetS64(0));  /* daddu */
        ctx->SetZ32(2, (ushort)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(4) + (uint)(int)(0 + 0)));  /* lhu */
        while (true) {
        ctx->SetZ32(3, (ushort)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(5) + (uint)(int)(0 + 0)));  /* lhu */
        ctx->SetS32(7, (int)ctx->GetS32(2) - (int)ctx->GetS32(3));  /* subu */
        bool b_result = ctx->GetS64(7) != ctx->GetS64(0);
        ctx->SetS32(8, (int)ctx->GetS32(8) + 1);  /* addiu */
        // Exit tests run in this order: unequal units, end of the first string, end of the second,
        // limit reached. Register 7 keeps the difference for each.
        if (b_result) {
            break;
        }
        bool b = ctx->GetS64(2) != ctx->GetS64(0);
        ctx->SetS32(4, (int)ctx->GetS32(4) + 2);  /* addiu */
        if (!b) {
            break;
        }
        bool b_1 = ctx->GetS64(3) != ctx->GetS64(0);
        ctx->SetS32(5, (int)ctx->GetS32(5) + 2);  /* addiu */
        if (!b_1) {
            break;
        }
        ctx->SetU64(2, (ctx->GetS64(8) < ctx->GetS64(6)) ? 1UL : 0);  /* slt */
        if (ctx->GetS64(2) == ctx->GetS64(0)) {
            break;
        }
        ctx->SetZ32(2, (ushort)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(4) + (uint)(int)(0 + 0)));  /* lhu */
        }
        ctx->SetU64(2, (ulong)ctx->GetS64(7) + (ulong)ctx->GetS64(0));  /* daddu */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: 0x003DFD70


    public static void sub_003DFD70(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x003DFD70u, ctx, ram)) return;
        // Searches the 16-bit string at register 4 for the unit in the low 16 bits of register 5.
        // Returns its address in register 2, or 0 when the terminator comes first.
        ctx->SetZ32(2, (ushort)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(4) + (uint)(int)(0 + 0)));  /* lhu */
        // Masking makes a value such as 0x12341 search for 0x2341, matching the zero-extended
        // units read.
        ctx->SetU64(5, (ulong)(int)((uint)ctx->GetU32(5) & 0xFFFFul));  /* andi */
        if (ctx->GetS64(2) != ctx->GetS64(0)) {
        if (ctx->GetS64(2) != ctx->GetS64(5)) {
        ctx->SetS32(4, (int)ctx->GetS32(4) + 2);  /* addiu */
        while (true) {
            ctx->SetZ32(2, (ushort)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(4) + (uint)(int)(0 + 0)));  /* lhu */
            if (ctx->GetS64(2) == ctx->GetS64(0) || ctx->GetS64(2) == ctx->GetS64(5)) break;
            ctx->SetS32(4, (int)ctx->GetS32(4) + 2);  /* addiu */
        }
        // Re-reads the unit where the scan stopped, and nonzero means a match. A search for 0
        // stops on the terminator and so also returns 0.
        ctx->SetZ32(3, (ushort)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(4) + (uint)(int)(0 + 0)));  /* lhu */
        } else {
        ctx->SetZ32(3, (ushort)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(4) + (uint)(int)(0 + 0)));  /* lhu */
        }
        } else {
        ctx->SetZ32(3, (ushort)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(4) + (uint)(int)(0 + 0)));  /* lhu */
        }
        ctx->SetU64(2, (ulong)ctx->GetS64(0) + (ulong)ctx->GetS64(0));  /* daddu */
        if (ctx->GetS64(3) != 0L) {
        ctx->SetU64(2, (ulong)ctx->GetS64(4));  /* move */
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: 0x003DFDB0


    public static void sub_003DFDB0(CpuContext* ctx, byte* ram) {
        // Returns in register 2 the address of the first place where the whole string at register
        // 5 occurs in the string at register 4, or 0. It measures the needle into register 11,
        // keeps its first unit in register 10 and scans for that unit. At each hit it runs a
        // compare limited to the needle length, the same steps as sub_003DFD30. An empty needle
        // returns 0 at once.
        if (RuntimeDispatcher.CheckEntry(0x003DFDB0u, ctx, ram)) return;
        ctx->SetZ32(2, (ushort)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(5) + (uint)(int)(0 + 0)));  /* lhu */
        ctx->SetU64(3, (ulong)ctx->GetS64(5) + (ulong)ctx->GetS64(0));  /* daddu */
        ctx->SetU64(11, (ulong)ctx->GetS64(0) + (ulong)ctx->GetS64(0));  /* daddu */
        if (ctx->GetS64(2) != ctx->GetS64(0)) {
        bool loop_cond;
        do {
            ctx->SetS32(3, (int)ctx->GetS32(3) + 2);  /* addiu */
            ctx->SetZ32(2, (ushort)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + (uint)(int)(0 + 0)));  /* lhu */
            loop_cond = ctx->GetS64(2) != ctx->GetS64(0);
            ctx->SetS32(11, (int)ctx->GetS32(11) + 1);  /* addiu */
        } while (loop_cond);            /* bnel */
        }
        ctx->SetZ32(10, (ushort)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(5) + (uint)(int)(0 + 0)));  /* lhu */
        if (ctx->GetS64(11) == ctx->GetS64(0)) {
        ctx->SetU64(2, (ulong)ctx->GetS64(0) + (ulong)ctx->GetS64(0));  /* daddu */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
        }
        while (true) {
        // A zero unit ends the haystack and sets register 4 to 0. A different unit moves one unit
        // on. An equal unit falls through to the full compare.
        ctx->SetZ32(2, (ushort)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(4) + (uint)(int)(0 + 0)));  /* lhu */
        if (ctx->GetS64(2) == ctx->GetS64(0)) {
        ctx->SetU64(4, 0UL);  /* move */
        } else {
        if (ctx->GetS64(2) != ctx->GetS64(10)) {
        ctx->SetS32(4, (int)ctx->GetS32(4) + 2);  /* addiu */
        continue;
        }
        // This re-read gets the same nonzero unit just matched, so the zero test below cannot fire
        // on this path.
        ctx->SetZ32(2, (ushort)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(4) + (uint)(int)(0 + 0)));  /* lhu */
        if (ctx->GetS64(2) == ctx->GetS64(0)) {
        ctx->SetU64(4, 0UL);  /* move */
        }
        }
        bool not_found = ctx->GetS64(4) == ctx->GetS64(0);
        ctx->SetU64(8, (ulong)ctx->GetS64(4) + (ulong)ctx->GetS64(0));  /* move */
        if (not_found) {
            break;
        }
        ctx->SetU64(7, (ulong)ctx->GetS64(5) + (ulong)ctx->GetS64(0));  /* move */
        ctx->SetU64(9, (ulong)ctx->GetS64(0) + (ulong)ctx->GetS64(0));  /* daddu */
        // Registers 8 and 7 walk the haystack and the needle, and register 9 counts pairs,
        // stopping after register 11 pairs, before the needle's terminator. For 'xABy' and 'AB',
        // the 'x' is skipped and two pairs match, returning the address 2 bytes past the start.
        ctx->SetZ32(2, (ushort)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(8) + (uint)(int)(0 + 0)));  /* lhu */
        while (true) {
        ctx->SetZ32(3, (ushort)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(7) + (uint)(int)(0 + 0)));  /* lhu */
        ctx->SetS32(6, (int)ctx->GetS32(2) - (int)ctx->GetS32(3));  /* subu */
        bool b_result = ctx->GetS64(6) != ctx->GetS64(0);
        ctx->SetS32(9, (int)ctx->GetS32(9) + 1);  /* addiu */
        if (b_result) {
            break;
        }
        bool b = ctx->GetS64(2) != ctx->GetS64(0);
        ctx->SetS32(8, (int)ctx->GetS32(8) + 2);  /* addiu */
        if (!b) {
            break;
        }
        bool b_1 = ctx->GetS64(3) != ctx->GetS64(0);
        ctx->SetS32(7, (int)ctx->GetS32(7) + 2);  /* addiu */
        if (!b_1) {
            break;
        }
        ctx->SetU64(2, (ctx->GetS64(9) < ctx->GetS64(11)) ? 1UL : 0);  /* slt */
        if (ctx->GetS64(2) == ctx->GetS64(0)) {
            break;
        }
        ctx->SetZ32(2, (ushort)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(8) + (uint)(int)(0 + 0)));  /* lhu */
        }
        // A zero difference means every needle unit matched. Otherwise the scan resumes one unit
        // further, including when the haystack's zero meets a nonzero needle unit.
        if (ctx->GetS64(6) == ctx->GetS64(0)) {
            break;
        }
        ctx->SetS32(4, (int)ctx->GetS32(4) + 2);  /* addiu */
        }
        ctx->SetU64(2, (ulong)ctx->GetS64(4) + (ulong)ctx->GetS64(0));  /* daddu */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: 0x003DFE60


    public static void sub_003DFE60(CpuContext* ctx, byte* ram) {
        // Appends the string at register 5 to the one at register 4 and returns the original
        // register 4. The destination length is doubled into a byte offset to reach its
        // terminator, where copying starts. 'AB' plus 'C' moves 4 bytes in, overwrites the zero
        // with 'C' and then writes a new zero.
        if (RuntimeDispatcher.CheckEntry(0x003DFE60u, ctx, ram)) return;
        ctx->SetU64(7, (ulong)ctx->GetS64(4) + (ulong)ctx->GetS64(0));  /* daddu */
        ctx->SetU64(6, (ulong)ctx->GetS64(0) + (ulong)ctx->GetS64(0));  /* daddu */
        ctx->SetZ32(2, (ushort)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(7) + (uint)(int)(0 + 0)));  /* lhu */
        ctx->SetU64(3, (ulong)ctx->GetS64(7) + (ulong)ctx->GetS64(0));  /* daddu */
        if (ctx->GetS64(2) != ctx->GetS64(0)) {
        bool loop_cond;
        do {
            ctx->SetS32(3, (int)ctx->GetS32(3) + 2);  /* addiu */
            ctx->SetZ32(2, (ushort)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + (uint)(int)(0 + 0)));  /* lhu */
            loop_cond = ctx->GetS64(2) != ctx->GetS64(0);
            ctx->SetS32(6, (int)ctx->GetS32(6) + 1);  /* addiu */
        } while (loop_cond);            /* bnel */
        }
        ctx->SetS32(2, (int)(uint)ctx->GetU32(6) * 2);  /* sll */
        ctx->SetZ32(3, (ushort)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(5) + (uint)(int)(0 + 0)));  /* lhu */
        ctx->SetS32(4, (int)ctx->GetS32(4) + (int)ctx->GetS32(2));  /* addu */
        if (ctx->GetS64(3) != ctx->GetS64(0)) {
        bool loop_cond;
        do {
            Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU32(4) + (uint)(int)(0 + 0), (ushort)(uint)ctx->GetU32(3));  /* sh */
            ctx->SetS32(5, (int)ctx->GetS32(5) + 2);  /* addiu */
            ctx->SetZ32(3, (ushort)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(5) + (uint)(int)(0 + 0)));  /* lhu */
            loop_cond = ctx->GetS64(3) != ctx->GetS64(0);
            ctx->SetS32(4, (int)ctx->GetS32(4) + 2);  /* addiu */
        } while (loop_cond);            /* bnel */
        }
        // The copy loop stops on reading zero, so the terminator is stored here. An empty source
        // just rewrites the destination's own terminator.
        Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU32(4) + (uint)(int)(0 + 0), (ushort)(uint)ctx->GetU32(0));  /* sh */
        ctx->SetU64(2, (ulong)ctx->GetS64(7) + (ulong)ctx->GetS64(0));  /* daddu */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: 0x003DFEC8


    public static void sub_003DFEC8(CpuContext* ctx, byte* ram) {
        // Raises the stack pointer by 80 and continues straight into sub_003DFED0 with no return
        // handling of its own. sub_003DFED0 lowers it by 80, placing its frame at this routine's
        // entry value, and leaves it 80 above that value when it finishes.
        if (RuntimeDispatcher.CheckEntry(0x003DFEC8u, ctx, ram)) return;
        ctx->SetS32(29, (int)ctx->GetS32(29) + 80);  /* addiu */
        sub_003DFED0(ctx, ram);
    }

    // Function: 0x003DFED0


    public static void sub_003DFED0(CpuContext* ctx, byte* ram) {
        // Register 4 goes to sub_003D6990, register 5 is a destination for 16-bit units, register
        // 6 a unit limit and register 7 an optional value. sub_003D6990 gets the frame's lowest 32
        // bytes, the only part not holding saved registers, and a fixed address. Those same bytes
        // then go to sub_003DFF48 to be widened into the destination under the limit. Registers 16
        // and 17 hold the destination and limit across the first call.
        if (RuntimeDispatcher.CheckEntry(0x003DFED0u, ctx, ram)) return;
        ctx->SetS32(29, (int)ctx->GetS32(29) + -80);  /* daddiu */
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 48, ctx->GetVec(17));  /* sqc2 */
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 64, ctx->GetVec(16));  /* sqc2 */
        ctx->SetU64(17, (ulong)ctx->GetS64(6) + (ulong)ctx->GetS64(0));  /* daddu */
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 32, (ulong)ctx->GetU64(31));  /* sd */
        ctx->SetU64(6, (ulong)ctx->GetS64(7) + (ulong)ctx->GetS64(0));  /* daddu */
        ctx->SetU64(16, (ulong)ctx->GetS64(5) + (ulong)ctx->GetS64(0));  /* daddu */
        // When register 7 is zero, the fixed address is 5242880 - 8928 = 0x4FDD20 and the original
        // register 4 goes in register 6. Otherwise it is 5242880 - 8472 = 0x4FDEE8, with register
        // 7's value in register 6 and register 4's in register 7.
        if (ctx->GetS64(6) == ctx->GetS64(0)) {
        ctx->SetS32(5, 5242880);  /* lui */
        ctx->SetU64(6, (ulong)ctx->GetS64(4) + (ulong)ctx->GetS64(0));  /* daddu */
        ctx->SetS32(5, (int)ctx->GetS32(5) + -8928);  /* addiu */
        ctx->SetU64(31, 4062980ul);  /* jal 0x3d6990 */
        ctx->SetU64(4, (ulong)ctx->GetS64(29) + (ulong)ctx->GetS64(0));  /* daddu */
        sub_003D6990(ctx, ram);  /* jal target */
        // Register 5 was overwritten for the call, so the saved destination is put back for
        // sub_003DFF48.
        ctx->SetU64(5, (ulong)ctx->GetS64(16) + (ulong)ctx->GetS64(0));  /* daddu */
        } else {
        ctx->SetS32(5, 5242880);  /* lui */
        ctx->SetU64(7, (ulong)ctx->GetS64(4) + (ulong)ctx->GetS64(0));  /* daddu */
        ctx->SetS32(5, (int)ctx->GetS32(5) + -8472);  /* addiu */
        ctx->SetU64(31, 4063008ul);  /* jal 0x3d6990 */
        ctx->SetU64(4, (ulong)ctx->GetS64(29) + (ulong)ctx->GetS64(0));  /* daddu */
        sub_003D6990(ctx, ram);  /* jal target */
        ctx->SetU64(5, (ulong)ctx->GetS64(16) + (ulong)ctx->GetS64(0));  /* daddu */
        }
        ctx->SetU64(6, (ulong)ctx->GetS64(17) + (ulong)ctx->GetS64(0));  /* daddu */
        ctx->SetU64(31, 4063024ul);  /* jal 0x3dff48 */
        ctx->SetU64(4, (ulong)ctx->GetS64(29) + (ulong)ctx->GetS64(0));  /* daddu */
        // The epilogue leaves register 2 alone, so the unit count from sub_003DFF48 becomes this
        // routine's result.
        sub_003DFF48(ctx, ram);  /* jal target */
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 64));  /* lqc2 */
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 48));  /* lqc2 */
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + 32));  /* ld */
        ctx->SetS32(29, (int)ctx->GetS32(29) + 80);  /* addiu */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: 0x003DFF48


    public static void sub_003DFF48(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x003DFF48u, ctx, ram)) return;
        // Widens the zero-terminated byte string at register 4 into 16-bit units at register 5,
        // sign-extending each byte. It stores at most register 6 minus 1 units plus a zero unit
        // and returns the stored count in register 2. Byte 0x48 becomes 0x0048, while 0xE9 becomes
        // 0xFFE9. With limit 2 and source 'Hi', only 'H' and the terminator are written and 1 is
        // returned. An empty source writes just the terminator.
        ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(4) + (uint)(int)(0 + 0)));  /* lb */
        ctx->SetU64(7, (ulong)ctx->GetS64(0) + (ulong)ctx->GetS64(0));  /* daddu */
        ctx->SetZ32(3, (byte)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(4) + (uint)(int)(0 + 0)));  /* lbu */
        if (ctx->GetS64(2) != ctx->GetS64(0)) {
        // One unit is reserved for the terminator, so a limit of 1 goes straight to the zero
        // store.
        ctx->SetS32(6, (int)ctx->GetS32(6) + -1);  /* addiu */
        if (ctx->GetS64(6) != ctx->GetS64(0)) {
        // Shifting left 24 and then arithmetically right 24 sign-extends the low byte, giving the
        // same value as the signed load.
        ctx->SetS32(2, (int)ctx->GetS32(3) << 24);  /* sll */
        bool loop_cond;
        do {
            ctx->SetS32(4, (int)ctx->GetS32(4) + 1);  /* addiu */
            ctx->SetS32(2, (int)ctx->GetS32(2) >> 24);  /* sra */
            ctx->SetS32(7, (int)ctx->GetS32(7) + 1);  /* addiu */
            Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU32(5) + (uint)(int)(0 + 0), (ushort)(uint)ctx->GetU32(2));  /* sh */
            ctx->SetS32(5, (int)ctx->GetS32(5) + 2);  /* addiu */
            ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(4) + (uint)(int)(0 + 0)));  /* lb */
            bool b_result = ctx->GetS64(2) != ctx->GetS64(0);
            ctx->SetZ32(3, (byte)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(4) + (uint)(int)(0 + 0)));  /* lbu */
            if (!b_result) {
                break;
            }
            // Unsigned test: the loop goes on only while the stored count is below the reduced
            // limit.
            ctx->SetU64(2, (ctx->GetU64(7) < ctx->GetU64(6)) ? 1UL : 0);  /* sltu */
            loop_cond = ctx->GetS64(2) != ctx->GetS64(0);
            ctx->SetS32(2, (int)ctx->GetS32(3) << 24);  /* sll */
        } while (loop_cond);            /* bnel */
        }
        }
        Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU32(5) + (uint)(int)(0 + 0), (ushort)(uint)ctx->GetU32(0));  /* sh */
        ctx->SetU64(2, (ulong)ctx->GetS64(7) + (ulong)ctx->GetS64(0));  /* daddu */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: 0x003DFFA0


    public static void sub_003DFFA0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x003DFFA0u, ctx, ram)) return;
        // Narrows the zero-terminated 16-bit string at register 4 into bytes at register 5,
        // storing the byte at each unit's address. It stores at most register 6 minus 1 bytes plus
        // a zero byte and returns the count in register 2. Units 'O', 'K' give 'O', 'K', 0 and 2
        // with limit 8, and 'O', 0 and 1 with limit 2.
        ctx->SetZ32(2, (ushort)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(4) + (uint)(int)(0 + 0)));  /* lhu */
        ctx->SetU64(3, (ulong)ctx->GetS64(0) + (ulong)ctx->GetS64(0));  /* daddu */
        if (ctx->GetS64(2) != ctx->GetS64(0)) {
        // As in sub_003DFF48, one place is kept for the terminator, and a limit of 1 writes only
        // the zero byte.
        ctx->SetS32(6, (int)ctx->GetS32(6) + -1);  /* addiu */
        if (ctx->GetS64(6) != ctx->GetS64(0)) {
        ctx->SetZ32(2, (byte)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(4) + (uint)(int)(0 + 0)));  /* lbu */
        while (true) {
            ctx->SetS32(3, (int)ctx->GetS32(3) + 1);  /* addiu */
            ctx->SetS32(4, (int)ctx->GetS32(4) + 2);  /* addiu */
            Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(5) + (uint)(int)(0 + 0), (byte)(uint)ctx->GetU32(2));  /* sb */
            ctx->SetZ32(2, (ushort)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(4) + (uint)(int)(0 + 0)));  /* lhu */
            bool b_result = ctx->GetS64(2) != ctx->GetS64(0);
            ctx->SetS32(5, (int)ctx->GetS32(5) + 1);  /* addiu */
            if (!b_result) {
                break;
            }
            // The source pointer moves 2 bytes per unit and the destination 1, and copying stops
            // once register 3 reaches the reduced limit.
            ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(6)) ? 1UL : 0);  /* sltu */
            if (ctx->GetS64(2) == ctx->GetS64(0)) {
                break;
            }
            ctx->SetZ32(2, (byte)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(4) + (uint)(int)(0 + 0)));  /* lbu */
        }
        }
        }
        Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(5) + (uint)(int)(0 + 0), (byte)(uint)ctx->GetU32(0));  /* sb */
        ctx->SetU64(2, (ulong)ctx->GetS64(3) + (ulong)ctx->GetS64(0));  /* daddu */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

/*
 * Runs a lookup keyed by the second argument's first word and then a helper on an array found from
 * the lookup's result, and returns 1 when both produce non-null results or 0 otherwise. On success
 * it stores the helper's result at the first argument's offset 4. It then walks the pointer range
 * between the words at offsets 8 and 12, calling a table method on each non-null entry, and pulls
 * the end back by the range's length. Next it grows or trims that range toward a count read beside
 * the new result's array, and records the second argument's word and halfword at offsets 24 and
 * 28.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
using CpuContext = Castaway.Core.CpuContext;

namespace Castaway.Generated;

#pragma warning disable CS8981
public static unsafe partial class RecompiledFunctions {
    /// <summary>
    /// Function sub_0025A420 at 0x0025A420
    /// </summary>
    public static void sub_0025A420(CpuContext* ctx, byte* ram) {
        // When RuntimeDispatcher.CheckEntry returns true the body is skipped, before any register
        // or stack change.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x0025A420, ctx, ram)) return;
        // Opens a 176-byte frame on register 29, the stack pointer; the saves fill offsets 16 to
        // 175, and the epilogue reads them back at the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(23));
        // Adding register 0, which reads as zero, is a copy, so register 21 keeps the first
        // argument and register 23 the second across the calls.
        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16));
        ctx->SetU64(23, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944412u));
        // Register 31 gets a return address before each call; its entry value is saved at sp+16
        // and restored at exit.
        ctx->SetU64(31, 2466908 + 8);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
        sub_0021D8E8(ctx, ram);
        if ((ctx->GetU64(2) == ctx->GetU64(0))) {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        } else {
        // A zero lookup result, or a zero word at its offset 8, returns 0.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
            if ((ctx->GetU64(2) == ctx->GetU64(0))) {
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            } else {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36));
        ctx->SetS32(2, ctx->GetS32(2) + 36);
        bool branchCondition1 = (ctx->GetU64(4) == ctx->GetU64(0));
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (!branchCondition1) {
        // The offset 4294967292u wraps to -4, so the count comes from the word just before the
        // array; a null array keeps the 0 set above.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294967292u));
        }
        ctx->SetS32(5, 12);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        {
            // A signed multiply whose product is split into LO and HI; for example, 3 elements
            // times 12 gives 36 bytes.
            long multResult = (long)ctx->GetS32(3) * ctx->GetS32(5);
            ctx->LO = unchecked((ulong)((int)multResult));
            ctx->HI = unchecked((ulong)((int)(multResult >> 32)));
            ctx->SetS32(5, (int)multResult);
        }
        ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(23) + 4));
        ctx->SetU64(31, 2466972 + 8);
        // Register 5 becomes start + count * 12, so sub_0025DAD0 gets the start, the end and the
        // halfword from the second argument's offset 4.
        ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(5));
        sub_0025DAD0(ctx, ram);
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        // A null result returns 0 through L1 and leaves the structure untouched.
        bool branchCondition2 = !(ctx->GetU64(19) == ctx->GetU64(0));
        ctx->SetS32(18, ctx->GetS32(21) + 8);
        if (!branchCondition2) {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            goto L1;
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4, ctx->GetU32(19));
        ctx->SetU64(20, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8));
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
        ctx->SetS32(30, ctx->GetS32(21) + 24);
        ctx->SetU64(2, (ulong)((ctx->GetU64(16) < ctx->GetU64(17)) ? 1 : 0));
        bool branchCondition3 = (ctx->GetU64(2) == ctx->GetU64(0));
        // Register 22 keeps the range length in bytes so the end can be pulled back by it after
        // the walk.
        ctx->SetS32(22, ctx->GetS32(17) - ctx->GetS32(16));
        if (!branchCondition3) {
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));

            while (true) {
                if ((ctx->GetU64(5) == ctx->GetU64(0))) {
        ctx->SetS32(16, ctx->GetS32(16) + 4);
        
                } else {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        // The object's first word points at a table: the signed 16-bit value at +24 is added to
        // the object pointer to form the first argument, and the word at +28 is the target.
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
        uint targetAddr1 = ctx->GetU32(2);
        ctx->SetU64(31, 2467060 + 8);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        Castaway.Core.RuntimeDispatcher.CallIndirect(targetAddr1, ctx, ram);
        ctx->SetS32(16, ctx->GetS32(16) + 4);
        
                }
                ctx->SetU64(2, (ulong)((ctx->GetU64(16) < ctx->GetU64(17)) ? 1 : 0));
                if ((ctx->GetU64(2) == ctx->GetU64(0))) {
                    break;
                }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(22));
        // With begin 1000 and end 1016, the end becomes 1016 - 16 = 1000, which leaves the range
        // empty unless the calls moved it.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        bool branchCondition5 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        if (!branchCondition5) {
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8));
        ctx->SetS32(2, ctx->GetS32(5) - ctx->GetS32(4));
        // (end - begin) >> 2 is the entry count, so 16 bytes gives 4; register 3 is 1 when that
        // count is below the count in register 6.
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        ctx->SetU64(3, (ulong)((ctx->GetU64(2) < ctx->GetU64(6)) ? 1 : 0));
        if ((ctx->GetU64(3) == ctx->GetU64(0))) {
        ctx->SetS32(2, unchecked((int)(uint)ctx->GetU32(6) << 2));
        } else {
        // For growth, register 6 becomes the shortfall, and sub_0025B1B0 gets the offset-8 range,
        // the end, the shortfall and a pointer to a zeroed stack word.
        ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(2));
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        ctx->SetU64(31, 2467152 + 8);
        ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
        sub_0025B1B0(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        // When the stack word is still null after the call, the table call is skipped.
        if ((ctx->GetU64(5) == ctx->GetU64(0))) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            goto L0;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
        uint targetAddr2 = ctx->GetU32(2);
        ctx->SetU64(31, 2467184 + 8);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        Castaway.Core.RuntimeDispatcher.CallIndirect(targetAddr2, ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
        {
            // sameAddress is always 1, so this jump to L0 is unconditional, and the trim below
            // runs only when no growth was needed.
            var sameAddress = 1;
            if (sameAddress != 0) {
                goto L0;
            }
        }
        }
        // Trims from begin + count * 4; for example, count 2 with begin 1000 starts at 1008 and
        // calls each surplus non-null entry's +28 target.
        ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(2, (ulong)((ctx->GetU64(16) < ctx->GetU64(17)) ? 1 : 0));
        bool branchCondition9 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(18, ctx->GetS32(17) - ctx->GetS32(16));
        if (!branchCondition9) {
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));

            while (true) {
                if ((ctx->GetU64(5) == ctx->GetU64(0))) {
        ctx->SetS32(16, ctx->GetS32(16) + 4);
        
                } else {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
        uint targetAddr3 = ctx->GetU32(2);
        ctx->SetU64(31, 2467244 + 8);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        Castaway.Core.RuntimeDispatcher.CallIndirect(targetAddr3, ctx, ram);
        ctx->SetS32(16, ctx->GetS32(16) + 4);
        
                }
                ctx->SetU64(2, (ulong)((ctx->GetU64(16) < ctx->GetU64(17)) ? 1 : 0));
                if ((ctx->GetU64(2) == ctx->GetU64(0))) {
                    break;
                }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
        }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(18));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4, ctx->GetU32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
        L0: ;
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 24, ctx->GetU32(4));
        ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(23) + 4));
        // Register 30 is the structure plus 24, so the halfword lands at offset 28.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(30) + 4, (ushort)ctx->GetU32(3));
            }
        }
        // Every exit, including the early 0 returns, restores the saved registers and releases the
        // 176 bytes before OnReturn.
        L1: ;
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
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

/*
 * Two routines work on an emulated CPU context and RAM, using MIPS register numbering: 29 is the
 * stack pointer, 31 the return address, 4 and 5 carry arguments, 2 carries the result, and 0 is
 * used as zero. sub_001A5760 takes a record pointer and scales a 16-bit field by a 32-bit one,
 * divided by 1024. It adjusts that value using two helper calls and threshold bytes, then returns
 * it. sub_001A58E8 stores the object in register 5 into the record in register 4 and replaces the
 * pointer cached at record offset 4 through calls found via function tables, then returns 1. Each
 * routine saves the registers it uses on the emulated stack and restores them before returning
 * through the dispatcher.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>Source: 0x001A5760</summary>
    public static unsafe void sub_001A5760(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports this entry address, 0x1A5760 as in the summary, as handled,
        // the body is skipped.
        if (RuntimeDispatcher.CheckEntry(1726304u, ctx, ram)) return;

        // Reserves an 80-byte frame: 128-bit copies of registers 16 to 19 go at offsets 64, 48, 32
        // and 16, and the return address at offset 0. The epilogue reads them back from the same
        // offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        // Register 18 keeps the incoming record pointer across the calls below, since register 4
        // is reused for arguments.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 19 holds -1, so the later signed tests against it check whether a product is
        // non-negative.
        ctx->SetS32(19, -1);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 116u));
        // The 16-bit field at offset 20 of the object the record points to is multiplied by the
        // word at record offset 116. LO and HI get the 64-bit product's halves, and only the low
        // 32 bits continue.
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 20u));
        { long tmp = (long)ctx->GetS32(2) * (long)ctx->GetS32(5); ctx->LO = (ulong)(int)tmp; ctx->HI = (ulong)(int)(tmp >> 32); ctx->SetS32(2, (int)tmp); }
        // Adding 1023 before the arithmetic shift by 10 makes the division by 1024 round toward
        // zero for negatives; a non-negative product drops the bias. Example: 3000 gives 3000 >>
        // 10 = 2, and -3000 gives -1977 >> 10 = -2.
        ctx->SetS32(3, ctx->GetS32(2) + 1023);
        ctx->SetU64(5, (ulong)(ctx->GetS64(19) < ctx->GetS64(2) ? 1 : 0));
        if (ctx->GetU64(5) != 0UL) {
            ctx->SetU64(3, ctx->GetU64(2));
        }
        // Register 4 still holds the record pointer as the helper's argument, and the return
        // address is set first so control resumes after the call.
        ctx->SetU64(31, 1726372UL);
        ctx->SetS32(16, ctx->GetS32(3) >> 10);
        sub_001DBDE0(ctx, ram);
        // The helper's result, kept in register 17, selects every later branch: zero skips the
        // rescale, and 1, 2 and 3 each choose a threshold test.
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        bool branchTaken1 = ((ctx->GetU64(17) == ctx->GetU64(0)));
        ctx->SetS32(2, 5308416);
        if (!branchTaken1) {
            // For a non-zero result, the second helper gets that result in register 5 and the word
            // at 0x510000 + 1424 in register 4. The word at offset 4 of what it returns rescales
            // register 16, again divided by 1024 with the same rounding.
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 1726396UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1424u));
            sub_001A3218(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            { long tmp = (long)ctx->GetS32(16) * (long)ctx->GetS32(3); ctx->LO = (ulong)(int)tmp; ctx->HI = (ulong)(int)(tmp >> 32); ctx->SetS32(3, (int)tmp); }
            ctx->SetU64(4, (ulong)(ctx->GetS64(19) < ctx->GetS64(3) ? 1 : 0));
            ctx->SetS32(2, ctx->GetS32(3) + 1023);
            if (ctx->GetU64(4) != 0UL) {
                ctx->SetU64(2, ctx->GetU64(3));
            }
            ctx->SetS32(16, ctx->GetS32(2) >> 10);
        }
        // Register 6 keeps the constant 2 for both equality tests against register 17 below.
        ctx->SetS32(6, 2);
        bool branchTaken2 = !((ctx->GetU64(17) == ctx->GetU64(6)));
        ctx->SetS32(2, 1);
        if (!branchTaken2) {
            // Case 2: the signed byte at offset 33 of the object whose pointer is at 0x510000 +
            // 20264 becomes a float. It is multiplied by a constant given by bit pattern, by the
            // float at 0x490000 + 8956, and by a second constant built from a high half ORed with
            // 52429.
            ctx->SetS32(3, 5308416);
            ctx->SetS32(1, 1149239296);
            ctx->SetFpuBits(3, ctx->GetU32(1));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20264u));
            ctx->SetS32(2, 4784128);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8956u));
            ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 33u));
            ctx->SetS32(1, 1036779520);
            ctx->SetU64(1, ctx->GetU64(1) | 52429UL);
            ctx->SetFpuBits(2, ctx->GetU32(1));
            ctx->SetFpuBits(0, ctx->GetU32(3));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
            // The product, converted back to an integer, is a lower bound: register 16 is raised
            // to it only when smaller, so this case never lowers the value.
            ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
            ctx->SetS32(3, (int)ctx->GetFpuBits(0));
            ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(3) ? 1 : 0));
            if (ctx->GetU64(2) != 0UL) {
                ctx->SetU64(16, ctx->GetU64(3));
            }
            ctx->SetS32(2, 1);
        }
        // These flags stand in for jumps. reachHalve leads to the halving step; skipResult marks
        // that register 2 already holds the result.
        bool reachHalve = false;
        bool skipResult = false;
        bool branchTaken3 = !((ctx->GetU64(17) == ctx->GetU64(2)));
        ctx->SetS32(3, 4784128);
        if (!branchTaken3) {
            // Case 1: the low five bits of the byte at offset 23 of the record's object are
            // compared with the threshold byte at 0x490000 + 8952. A value below the threshold
            // leads to halving.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 8952u));
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 23u));
            ctx->SetU64(2, ctx->GetU64(2) & 31UL);
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(5) ? 1 : 0));
            bool branchTaken4 = !((ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetS32(2, 4784128);
            reachHalve = branchTaken4;
        }
        if (!reachHalve) {
            // Case 2 repeats the five-bit comparison against the threshold byte at 0x490000 +
            // 8954.
            bool branchTaken5 = !((ctx->GetU64(17) == ctx->GetU64(6)));
            ctx->SetS32(2, 3);
            if (!branchTaken5) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                ctx->SetS32(3, 4784128);
                ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 8954u));
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 23u));
                ctx->SetU64(2, ctx->GetU64(2) & 31UL);
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(5) ? 1 : 0));
                bool branchTaken6 = !((ctx->GetU64(2) == ctx->GetU64(0)));
                ctx->SetS32(2, 4784128);
                if (branchTaken6) {
                    reachHalve = true;
                } else {
                    ctx->SetS32(2, 3);
                }
            }
        }
        if (!reachHalve) {
            // Case 3 uses the threshold byte at 0x490000 + 8953. For every other path register 2
            // already holds the unchanged value, so the final copy is skipped.
            bool branchTaken7 = !((ctx->GetU64(17) == ctx->GetU64(2)));
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            if (branchTaken7) {
                skipResult = true;
            } else {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                ctx->SetS32(3, 4784128);
                ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 8953u));
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 23u));
                ctx->SetU64(2, ctx->GetU64(2) & 31UL);
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(5) ? 1 : 0));
                bool branchTaken8 = ((ctx->GetU64(2) == ctx->GetU64(0)));
                ctx->SetS32(2, 4784128);
                reachHalve = !branchTaken8;
            }
        }
        if (reachHalve) {
            // A non-zero word at 0x490000 + 8948 forces the result to zero instead of halving it.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8948u));
            bool branchTaken10 = ((ctx->GetU64(3) == ctx->GetU64(0)));
            // Adding the sign bit before shifting right by one halves toward zero: 7 gives 3, and
            // -5 gives (-5 + 1) >> 1 = -2.
            ctx->SetS32(2, (int)ctx->GetU32(16) >>> 31);
            if (!branchTaken10) {
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            } else {
                ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                ctx->SetS32(16, ctx->GetS32(2) >> 1);
            }
        }
        if (!skipResult) {
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        }
        // Restores the saved registers from the prologue offsets, then raises the stack pointer
        // back by 80.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Source: 0x001A58E8</summary>
    public static unsafe void sub_001A58E8(CpuContext* ctx, byte* ram)
    {
        // Same dispatcher entry check, for address 0x1A58E8.
        if (RuntimeDispatcher.CheckEntry(1726696u, ctx, ram)) return;

        // Uses a 48-byte frame: registers 16 and 17 at offsets 32 and 16, and the return address
        // at offset 0.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // Register 16 keeps the new object from register 5 and register 17 keeps the record from
        // register 4. The new object is written to record offset 0 at once.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(16));
        // A non-zero pointer at record offset 4 gets a method call. Offset 8 of the pointee holds
        // a table, whose signed halfword at 24 is added to the pointee to form the argument and
        // whose word at 28 is the target. Afterwards the slot is cleared.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        if ((ctx->GetU64(5) == ctx->GetU64(0))) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
        } else {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            uint jalTarget = ctx->GetU32(2);
            ctx->SetU64(31, 1726756UL);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(jalTarget, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
        }
        // The word at offset 24 of the new object goes to record offset 4 whether or not it is
        // zero; zero makes the code build one below.
        bool branchTaken1 = !((ctx->GetU64(2) == ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2));
        if (!branchTaken1) {
            // If the new object's word at offset 4 is non-zero, it is the second argument of a
            // call through the object at 0x510000 + 2292. That object's table sits at its offset
            // 0, with the adjustment at 32 and the target at 36. The float at offset 16 goes in
            // FPU register 12.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            bool branchTaken2 = ((ctx->GetU64(5) == ctx->GetU64(0)));
            ctx->SetS32(2, 5308416);
            if (!branchTaken2) {
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 2292u));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
                uint jalTarget2 = ctx->GetU32(2);
                ctx->SetU64(31, 1726816UL);
                ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(jalTarget2, ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(2));
            } else {
                // Otherwise the call uses table offsets 40 and 44, passing the word at offset 8.
                // Register 6 is 1 only when the word at offset 12 equals 2, since XOR with 2 gives
                // zero and only zero is below 1.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 2292u));
                ctx->SetU64(6, ctx->GetU64(6) ^ 2UL);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                ctx->SetU64(6, (ulong)(ctx->GetU64(6) < 1UL ? 1 : 0));
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44u));
                uint jalTarget3 = ctx->GetU32(2);
                ctx->SetU64(31, 1726868UL);
                ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(jalTarget3, ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(2));
            }
            // Whichever call ran, its result is kept at offset 24 of the new object and copied to
            // record offset 4.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2));
        }
        // The float at offset 16 is compared with a constant given by bit pattern. Only when they
        // differ is it written to offset 4 of the object now cached in the record.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
        ctx->SetS32(1, -1082130432);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
        bool branchTaken3 = ctx->Cop1Condition;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        if (!branchTaken3) {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(1));
        }
        // The word at offset 20 of the new object is written to offset 0 of the cached object.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
        // A last method on the cached object uses the same table scheme with offsets 16 and 20.
        // Its result is overwritten, and the routine returns 1 in register 2.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
        uint jalTarget4 = ctx->GetU32(2);
        ctx->SetU64(31, 1726952UL);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(jalTarget4, ctx, ram);
        // Restores registers 16, 17 and the return address from their prologue offsets and
        // releases the 48-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(2, 1);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

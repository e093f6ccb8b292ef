/*
 * Two routines run against an emulated PS2 CPU context and its RAM. Arguments arrive in registers
 * 4 to 9, results leave in register 2, and saved registers and the return address sit in a stack
 * frame addressed by register 29. sub_00339258 passes a word from a fixed base address to
 * sub_00455030 and sub_00455140, trying two third arguments, then falls back to a fixed memory
 * word. It returns the word that the resulting pointer points at, or zero. sub_00339300 turns
 * stack slots handed to sub_00337BA0 into scaled, clamped floats and integers in the object passed
 * in register 4, and stores a weighted mix of the three sorted scaled values. Both use the base
 * 5328176, reading its words at +408 and +376, and each starts with RuntimeDispatcher.CheckEntry
 * and ends by passing register 31 to RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Returns in register 2 the word read through a located pointer, or zero when that pointer is
    /// zero; registers 16, 17, 18 and 31 are kept intact by saving them at the top of a 2128-byte
    /// frame.
    /// </summary>
    public static unsafe void sub_00339258(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true the routine stops here, before any frame is allocated
        // or register changed.
        if (RuntimeDispatcher.CheckEntry(0x00339258u, ctx, ram)) return;
        // Every save below is at an offset from this new register 29, and the same offsets are
        // read back before the frame is released.
        ctx->SetS32(29, ctx->GetS32(29) + -2128);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 2096u, ctx->GetVec(17));
        ctx->SetS32(3, 5111808);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 2080u, ctx->GetVec(18));
        // Register 17 becomes 5308416 + 19760 = 5328176, a fixed base whose word at +408 is the
        // first argument of each of the three calls below.
        ctx->SetS32(17, ctx->GetS32(2) + 19760);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 2112u, ctx->GetVec(16));
        // Register 18 is 5111808 - 24624 = 5087184, the third argument of the first sub_00455140
        // call.
        ctx->SetS32(18, ctx->GetS32(3) + -24624);
        bool branchTaken = ctx->GetU64(18) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 2064u, ctx->GetU64(31));
        bool found = false;
        if (!branchTaken) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 408u));
            ctx->SetS32(5, 5111808);
            // Before each call register 31 gets the resume address, the value a callee hands to
            // RuntimeDispatcher.OnReturn at its end, as both routines here do.
            ctx->SetU64(31, 0x00339290u);
            // Second argument: 5111808 - 25464 = 5086344.
            ctx->SetS32(5, ctx->GetS32(5) + -25464);
            sub_00455030(ctx, ram);
            // Adding register 0, the zero register, makes this a plain copy: the first call's
            // result moves into register 16, which outlives the next call and becomes its second
            // argument.
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            // The word at base+408 is read again because register 4 is an argument register that a
            // callee may change.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 408u));
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x003392A4u);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00455140(ctx, ram);
            // A nonzero result counts as success and is used as a pointer below.
            found = ctx->GetU64(2) != ctx->GetU64(0);
            if (!found) {
                // Retry with the same first two arguments but third argument 5111808 - 25448 =
                // 5086360.
                ctx->SetS32(6, 5111808);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 408u));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x003392C0u);
                ctx->SetS32(6, ctx->GetS32(6) + -25448);
                sub_00455140(ctx, ram);
                found = ctx->GetU64(2) != ctx->GetU64(0);
            }
            if (found) {
                // On success register 2 becomes the word stored at the returned address.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            }
        }
        // Reached when both lookups return zero.
        if (!found) {
            ctx->SetS32(2, 5439488);
            // 4294939816 is 2^32 - 27480, so the 32-bit sum wraps to 5439488 - 27480 = 5412008,
            // and the word there is used instead.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294939816u));
        }
        // Register 3 starts at zero and is loaded through the pointer only when the pointer is
        // nonzero, so a null pointer yields 0 instead of a read at address 0.
        bool branchTaken2 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (!branchTaken2) {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 2112u));
        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 2096u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 2080u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 2064u));
        // Releasing exactly the 2128 bytes taken on entry returns the caller's stack pointer
        // unchanged.
        ctx->SetS32(29, ctx->GetS32(29) + 2128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Takes an object pointer in register 4 and, only when its word at +44 is zero, writes derived
    /// floats and integers into its fields from +8 to +40; registers 16, 17 and 31 are saved in an
    /// 80-byte frame.
    /// </summary>
    public static unsafe void sub_00339300(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00339300u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        // The object pointer is kept in register 16 because register 4 is reused for other
        // arguments and values below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u));
        bool v1_isZero = ctx->GetU64(2) == ctx->GetU64(0);
        // A nonzero word at +44 skips all work; each exit path restores register 16 from +64 on
        // its own branch.
        if (!v1_isZero) {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        }
        else {
            ctx->SetS32(2, 5308416);
            ctx->SetS32(17, ctx->GetS32(2) + 19760);
            // The word at base+376 and the word at its +4 must both be nonzero, or nothing is
            // written to the object.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 376u));
            bool t0_isZero = ctx->GetU64(4) == ctx->GetU64(0);
            if (t0_isZero) {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            }
            else {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                bool branchTaken = ctx->GetU64(4) == ctx->GetU64(0);
                // Arguments 2 to 6 are stack slots at offsets 0, 4, 8, 12 and 16; OR-ing 4, 8 or
                // 12 into register 29 equals adding them only while the stack pointer stays
                // 16-byte aligned.
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                if (!branchTaken) {
                    ctx->SetU64(6, ctx->GetU64(29) | 4ul);
                    ctx->SetU64(7, ctx->GetU64(29) | 8ul);
                    ctx->SetU64(8, ctx->GetU64(29) | 12ul);
                    ctx->SetU64(31, 0x00339354u);
                    ctx->SetS32(9, ctx->GetS32(29) + 16);
                    sub_00337BA0(ctx, ram);
                    // base+376 is read again after the call; when it and its word at +32 are both
                    // nonzero, a 24-bit integer from that object is added into the float in slot
                    // +16.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 376u));
                    bool branchTaken0 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u));
                    if (!branchTaken0) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 32u));
                        bool branchTaken1 = ctx->GetU64(2) == ctx->GetU64(0);
                        if (!branchTaken1) {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16u));
                            // The mask 16711680 | 65535 = 0x00FFFFFF keeps the low 24 bits, so
                            // 0x12345678 becomes 0x345678.
                            ctx->SetS32(2, 16711680);
                            ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
                            ctx->SetU64(3, ctx->GetU64(4) & ctx->GetU64(2));
                            bool branchTaken2 = ctx->GetS64(3) < 0L;
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                            if (!branchTaken2) {
                                ctx->SetFpuBits(1, ctx->GetU32(3));
                                // The masked integer is converted to float and added to the float
                                // from slot +16, and the sum is written back to that slot.
                                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                            }
                            else {
                                ctx->SetU64(2, ctx->GetU64(4) & 1ul);
                                ctx->SetS32(3, (int)ctx->GetU32(3) >>> 1);
                                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                                ctx->SetFpuBits(1, ctx->GetU32(2));
                                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[1]);
                                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                            }
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(0));
                            // Slot +12 is reloaded into f1 because this path used f1 as scratch.
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u));
                        }
                    }
                    ctx->SetS32(2, 3930);
                    ctx->SetS32(1, 1119092736);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    // Register 5 is slot +12 converted to an integer; it is also stored at
                    // object+40 later.
                    ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[1]));
                    ctx->SetS32(5, (int)ctx->GetFpuBits(2));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                    bool branchTaken3 = !ctx->Cop1Condition;
                    // Register 4 gets the low 32 bits of the product, with LO holding the low and
                    // HI the high 32 bits.
                    long mul = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)mul;
                    ctx->HI = (ulong)(int)(mul >> 32);
                    ctx->SetS32(4, (int)(int)mul);
                    if (!branchTaken3) {
                        // When the constant in f0 is below slot +12, the integer becomes r5*3930 +
                        // (r5-90)*11790; r5 = 120 gives 471600 + 353700 = 825300, otherwise just
                        // 471600.
                        ctx->SetS32(3, ctx->GetS32(5) + -90);
                        ctx->SetS32(2, 11790);
                        long mul0 = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
                        ctx->LO = (ulong)(int)mul0;
                        ctx->HI = (ulong)(int)(mul0 >> 32);
                        ctx->SetS32(6, (int)(int)mul0);
                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    }
                    ctx->SetFpuBits(1, ctx->GetU32(4));
                    ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                    // Slot +16 plus that integer is multiplied by f2, reduced by f3, written back,
                    // and then replaced by zero if negative.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                    ctx->SetS32(1, 981467136);
                    ctx->SetFpuBits(2, ctx->GetU32(1));
                    ctx->SetS32(1, 1137180672);
                    ctx->SetFpuBits(3, ctx->GetU32(1));
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                    // f6 takes register 0's all-zero bits, the float +0.0, which is the lower
                    // clamp for every comparison below.
                    ctx->SetFpuBits(6, ctx->GetU32(0));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[6]);
                    bool branchTaken4 = !ctx->Cop1Condition;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(0));
                    if (!branchTaken4) {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(6));
                    }
                    // Slot +4 minus a constant is written back and zeroed if negative, while the
                    // clamped slot +16 yields object+16 = value*f3 and object+20 = value+f7
                    // converted to an integer.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                    ctx->SetS32(1, 1109393408);
                    ctx->SetFpuBits(2, ctx->GetU32(1));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                    ctx->SetS32(1, 980287488);
                    ctx->SetU64(1, ctx->GetU64(1) | 20495ul);
                    ctx->SetFpuBits(3, ctx->GetU32(1));
                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
                    ctx->SetS32(1, 1056964608);
                    ctx->SetFpuBits(7, ctx->GetU32(1));
                    ctx->F[5] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[7]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[6]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetFpuBits(5));
                    ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetFpuBits(0));
                    if (ctx->Cop1Condition) {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(6));
                    }
                    // Slot +8 follows the same pattern: the clamped slot +4 gives object+24 =
                    // value*f2 and object+28 = value+f7 converted, and slot +8 minus a constant is
                    // zeroed if negative.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                    ctx->SetS32(1, 1128792064);
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                    ctx->SetS32(1, 995753984);
                    ctx->SetU64(1, ctx->GetU64(1) | 29710ul);
                    ctx->SetFpuBits(2, ctx->GetU32(1));
                    ctx->F[1] = Ps2Float.Add(ctx->F[3], ctx->F[7]);
                    ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[2]);
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[6]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(0));
                    ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetFpuBits(0));
                    bool branchTaken5 = !ctx->Cop1Condition;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetFpuBits(3));
                    if (!branchTaken5) {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(6));
                    }
                    // The clamped slot +8 gives object+32 = value times a constant and object+36 =
                    // value+f7 converted; f4 copies the object+16 value, so f4, f3 and f2 hold the
                    // three scaled values.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                    ctx->SetFpuBits(4, ctx->GetFpuBits(5));
                    ctx->SetS32(1, 987365376);
                    ctx->SetU64(1, ctx->GetU64(1) | 29710ul);
                    ctx->SetFpuBits(2, ctx->GetU32(1));
                    ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[7]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, ctx->GetU32(5));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                    ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[1]));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetFpuBits(2));
                    ctx->SetFpuBits(2, ctx->GetFpuBits(0));
                    // Three compare-and-swap steps leave f4 >= f3 >= f2; 1, 3, 2 in f4, f3, f2
                    // ends as 3, 2, 1, and equal values are never swapped since only strict
                    // less-than triggers a swap.
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[2]);
                    bool branchTaken6 = !ctx->Cop1Condition;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetFpuBits(0));
                    if (!branchTaken6) {
                        ctx->SetFpuBits(2, ctx->GetFpuBits(3));
                        ctx->SetFpuBits(3, ctx->GetFpuBits(0));
                    }
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[4], ctx->F[3]);
                    if (ctx->Cop1Condition) {
                        ctx->SetFpuBits(4, ctx->GetFpuBits(3));
                        ctx->SetFpuBits(3, ctx->GetFpuBits(5));
                    }
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[2]);
                    bool branchTaken7 = !ctx->Cop1Condition;
                    ctx->SetFpuBits(0, ctx->GetFpuBits(2));
                    if (!branchTaken7) {
                        ctx->SetFpuBits(2, ctx->GetFpuBits(3));
                        ctx->SetFpuBits(3, ctx->GetFpuBits(0));
                    }
                    // Each constant is built from an upper part plus a low 16-bit OR, and the
                    // result is largest + middle*first + smallest*second.
                    ctx->SetS32(1, 1050214400);
                    ctx->SetU64(1, ctx->GetU64(1) | 39322ul);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->SetS32(1, 1036779520);
                    ctx->SetU64(1, ctx->GetU64(1) | 52429ul);
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                    ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[4], ctx->F[0]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[6]);
                    // The weighted sum goes unchanged to object+12 and to object+8, which is then
                    // clamped below at zero and above at the constant in f1.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetFpuBits(0));
                    bool branchTaken8 = !ctx->Cop1Condition;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetFpuBits(0));
                    if (!branchTaken8) {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetFpuBits(6));
                    }
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                    if (ctx->Cop1Condition) {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetFpuBits(1));
                    }
                }
                // Restores register 16 on the path that did the work; register 17 and the return
                // address are restored on every path below.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            }
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        // Frees the 80-byte frame before OnReturn receives the saved return address.
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}

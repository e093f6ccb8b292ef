/*
 * Walks a list of objects and tests each one against a ray, returning in register 2 the object
 * with the smallest accepted hit value, or zero. It first turns registers 6 and 7 into floats,
 * divides them by two floats at register 4, and passes the quotients to sub_0034A460 together with
 * a stack buffer that is later read as the ray direction. sub_0034A420 then yields an object whose
 * floats at offset 640 give the ray start. For each element whose word at +40 is nonzero and whose
 * word at +48 is zero, an indirect call returns two 3-float corners, and a three-axis slab test
 * clips the ray against them. Hits may be appended to the container passed in register 9, and the
 * best value is written through the pointer passed in register 8.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions {
/// <summary>
/// Inputs arrive in emulated registers 4 to 10 and the result leaves in register 2. All state lives
/// in the CpuContext and in the frame carved from guest memory, so the method has no C# locals that
/// outlive a call.
/// </summary>
public static unsafe void sub_00162010(CpuContext* ctx, byte* ram) {
    // When CheckEntry reports true, the method returns before register 29 moves or any register is
    // saved, so nothing needs undoing.
    if (RuntimeDispatcher.CheckEntry(1450000u, ctx, ram)) return;
    // Reserves a 448-byte frame. Every offset below is relative to this new register 29 and is
    // released again just before OnReturn.
    ctx->SetS32(29, ctx->GetS32(29) + -448);
    // The full 128-bit contents of registers 16 to 23 and 30 are spilled because the body uses
    // them as loop state that must survive calls. Each one is reloaded from the same offset in the
    // epilogue.
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(22));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(30));
    // Adding register 0, which reads as zero, makes this a plain copy. Register 22 keeps the
    // register 9 argument across calls for use as a container with an end word at +4 and a limit
    // word at +8.
    ctx->SetU64(22, ctx->GetU64(9) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 384u, ctx->GetVec(16));
    // Register 30 keeps the register 4 argument: two divisor floats at +0 and +4, and a flag word
    // at +20.
    ctx->SetU64(30, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 368u, ctx->GetVec(17));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 352u, ctx->GetVec(18));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 336u, ctx->GetVec(19));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetVec(20));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(21));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(23));
    // Every call below overwrites register 31, so the incoming value is saved here and handed to
    // OnReturn at the end.
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetU64(31));
    // Only the low 32 bits of FPU registers 20 to 24 are kept, one word per 8-byte slot from 400
    // to 432.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 432u, ctx->GetFpuBits(24));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 424u, ctx->GetFpuBits(23));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 416u, ctx->GetFpuBits(22));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 408u, ctx->GetFpuBits(21));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 400u, ctx->GetFpuBits(20));
    // Argument registers are reused below, so three arguments are parked in the frame. Offset 216
    // is later passed to sub_003082F8, 220 is the pointer the best value is written through, and
    // 224 gates the widening of degenerate boxes.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 216u, ctx->GetU32(5));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 220u, ctx->GetU32(8));
    // Converts register 6 as unsigned. A non-negative value converts directly. A negative one is
    // halved, with its dropped low bit ORed back in so rounding stays correct, then converted and
    // doubled. For example, 4294967295 sign-extended becomes 2147483647, which converts and
    // doubles to about 4.29e9 instead of -1.
    bool bltz_0 = ctx->GetS64(6) < 0;
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetU32(10));
    if (!bltz_0) {
        ctx->SetFpuBits(1, ctx->GetU32(6));
        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(30)));
    } else {
        // Register 3 holds the halved value, and register 2 then ORs in the low bit before the
        // move into F1.
        ctx->SetS32(3, (int)(ctx->GetU32(6) >> 1));
        ctx->SetU64(2, ctx->GetU64(6) & 1);
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
        ctx->SetFpuBits(1, ctx->GetU32(2));
        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[1]);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(30)));
    }
    // F2 becomes the first quotient, the converted register 6 divided by the float at register 30
    // + 0.
    ctx->F[2] = Ps2Float.Div(ctx->F[1], ctx->F[0]);
    // Register 7 is converted by the same scheme against the float at register 30 + 4. Here the
    // halved value in register 3 is computed before the branch, but only the negative path uses
    // it.
    bool bltz_1 = ctx->GetS64(7) < 0;
    ctx->SetS32(3, (int)(ctx->GetU32(7) >> 1));
    if (!bltz_1) {
        ctx->SetFpuBits(1, ctx->GetU32(7));
        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4u));
    } else {
        ctx->SetU64(2, ctx->GetU64(7) & 1);
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
        ctx->SetFpuBits(1, ctx->GetU32(2));
        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[1]);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4u));
    }
    // Register 16 holds a fixed address formed from two constants. It is passed in register 4 to
    // both calls and later read at +376.
    ctx->SetS32(2, 5308416);
    ctx->SetS32(16, ctx->GetS32(2) + 19760);
    // Register 6 points at frame offset 16. The three floats there are read back in the slab loop
    // as the per-axis direction.
    ctx->SetS32(6, ctx->GetS32(29) + 16);
    ctx->F[0] = Ps2Float.Div(ctx->F[1], ctx->F[0]);
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    // The two quotients go to frame offsets 0 and 4, and register 5 points at them for
    // sub_0034A460.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
    // Register 31 receives a link value before each call, the same register the prologue saved.
    ctx->SetU64(31, 1450252);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
    sub_0034A460(ctx, ram);
    ctx->SetU64(31, 1450260);
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    // sub_0034A420 is called with the same register 4. A zero result skips the whole search, so
    // the method returns zero.
    sub_0034A420(ctx, ram);
    if (ctx->GetU64(2) == ctx->GetU64(0)) {
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    } else {
        // Three floats at the returned object + 640 are copied to frame offsets 32 to 40. They are
        // copied again to 160 to 168 for each element and serve as the ray start.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 640u));
        ctx->SetS32(4, ctx->GetS32(2) + 640);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 376u));
        ctx->SetS32(2, 4915200);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(0));
        ctx->SetS32(3, 131072);
        // F24 is the running best value. It starts from a global float that also seeds each
        // element's default hit value and exit bound.
        ctx->SetFpuBits(24, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1492u));
        // Register 3 becomes 131072 | 32768 = 163840. That sum is added to the word at +28 of the
        // pointer read from register 16 + 376, giving a table whose element count sits at +22140
        // and whose pointer array sits at +13948.
        ctx->SetU64(3, ctx->GetU64(3) | 32768);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        // Register 16 is the element index and starts at 0. Frame offset 232 is the result, also 0
        // until an element wins.
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 232u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 28u));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 22140u));
        // The count is saved at frame offset 228 so it can be reloaded after calls. A count of
        // zero or less skips the loop and returns zero.
        bool blez_0 = ctx->GetS64(3) <= 0;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 228u, ctx->GetU32(3));
        if (!blez_0) {
            ctx->SetS32(2, ctx->GetS32(2) + 13948);
            // The array base is saved at frame offset 236 and reloaded every iteration because
            // calls clobber register 4.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 236u, ctx->GetU32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 236u));
            bool bnez_6;
            do {
                // Loads element i from base + 4*i; for example, i = 2 reads base + 8. Register 23
                // holds i + 1 in a callee-saved register so that it survives every call.
                ctx->SetS32(2, (int)(ctx->GetU32(16) << 2));
                ctx->SetS32(23, ctx->GetS32(16) + 1);
                ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 40u));
                // An element is skipped when its word at +40 is zero or its word at +48 is
                // nonzero. The element pointer is kept at frame offset 212 for later callbacks and
                // appends.
                bool beqz_0 = ctx->GetU64(3) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 212u, ctx->GetU32(5));
                // Register 3 must hold the count for the loop test. Paths that already reloaded it
                // from offset 228 clear this flag to avoid a second load.
                bool reloadCount = true;
                if (!beqz_0) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 48u));
                    bool bne_3 = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 228u));
                    if (bne_3) {
                        reloadCount = false;
                    } else {
                        // The word at +24 points at an entry holding a signed 16-bit adjustment at
                        // +32 and a call target at +36. The first argument is the element + 4 +
                        // adjustment; for example, an element at 0x1000 with adjustment -4 passes
                        // 0x1000. The call returns in register 2 a pointer to two 3-float corners.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 24u));
                        ctx->SetS32(5, ctx->GetS32(5) + 4);
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
                        uint target_0 = ctx->GetU32(2);
                        ctx->SetU64(31, 1450424);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target_0, ctx, ram);
                        ctx->SetS32(5, 4915200);
                        // The element's hit value at frame offset 208 defaults to the same global
                        // that seeded F24. It is overwritten only if the slab test succeeds.
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 1492u));
                        // Each LoadDoubleLeft/Right pair moves 8 possibly unaligned bytes, and a
                        // 32-bit word completes a 12-byte corner. Corner bytes +0 to +11 go to
                        // offset 48, and +12 to +23 go to offset 60.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 55u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 48u);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(3));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 19u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 12u);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 67u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 60u);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(3));
                        // The flag at register 30 + 20 is read here to decide on widening below.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 20u));
                        // The corners are rearranged: the corner at offset 48 is copied to 112 to
                        // 120 and the one at offset 60 to 96 to 104, which are the slots the
                        // widening step edits.
                        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60u));
                        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetFpuBits(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetFpuBits(1));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(5));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(6));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(3));
                        bool beqz_1 = ctx->GetU64(2) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(4));
                        // Widening runs only when both the flag at register 30 + 20 and the
                        // register 10 argument saved at offset 224 are nonzero.
                        if (!beqz_1) {
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 224u));
                            if (ctx->GetU64(6) != ctx->GetU64(0)) {
                                // If the x distance between corners equals the constant placed in
                                // F1, the lower x is moved down and the upper x up by that
                                // constant. Otherwise the y distance gets the same test, and z is
                                // never checked. For example, with x values 5 and 5 + k, where k
                                // is the constant, the result is 5 - k and 5 + 2k.
                                ctx->F[0] = Ps2Float.Sub(ctx->F[5], ctx->F[3]);
                                ctx->SetS32(1, 1065353216);
                                ctx->SetFpuBits(1, ctx->GetU32(1));
                                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
                                bool bc1f_0 = !ctx->Cop1Condition;
                                ctx->F[2] = Ps2Float.Sub(ctx->F[6], ctx->F[4]);
                                if (!bc1f_0) {
                                    ctx->F[0] = Ps2Float.Sub(ctx->F[3], ctx->F[1]);
                                    ctx->F[1] = Ps2Float.Add(ctx->F[5], ctx->F[1]);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(0));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(1));
                                } else {
                                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[2], ctx->F[1]);
                                    if (ctx->Cop1Condition) {
                                        ctx->F[0] = Ps2Float.Sub(ctx->F[4], ctx->F[1]);
                                        ctx->F[1] = Ps2Float.Add(ctx->F[6], ctx->F[1]);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(0));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(1));
                                    }
                                }
                            }
                        }
                        // The possibly widened corners are copied to offsets 128 to 136 and 140 to
                        // 148, the copies the slab loop reads.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 119u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 112u);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 135u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 128u);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetU32(3));
                        ctx->SetS32(23, ctx->GetS32(16) + 1);
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 103u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 96u);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 147u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 140u);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 148u, ctx->GetU32(3));
                        ctx->SetS32(2, 4915200);
                        ctx->SetS32(6, 4915200);
                        // F21, the entry bound, starts from the global at +1496, and F20, the exit
                        // bound, starts from the global at +1492.
                        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1496u));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                        // Register 21 points at the hit value at offset 208. Registers 19, 18, 17
                        // and 16 point at the second corner, ray start, first corner and
                        // direction, each advanced by 4 per axis. Register 20 counts axes from 0.
                        ctx->SetS32(21, ctx->GetS32(29) + 208);
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                        ctx->SetS32(19, ctx->GetS32(29) + 140);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetFpuBits(0));
                        ctx->SetS32(18, ctx->GetS32(29) + 160);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 164u, ctx->GetFpuBits(1));
                        ctx->SetS32(17, ctx->GetS32(29) + 128);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 168u, ctx->GetFpuBits(2));
                        ctx->SetS32(16, ctx->GetS32(29) + 16);
                        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 1492u));
                        // F23 is a threshold built from constant bits, and F22 is the bit pattern
                        // of register 0, used as the lower limit for the exit bound.
                        ctx->SetS32(1, 953221120);
                        ctx->SetU64(1, ctx->GetU64(1) | 46871);
                        ctx->SetFpuBits(23, ctx->GetU32(1));
                        ctx->SetFpuBits(22, ctx->GetU32(0));
                        bool rejected = false;
                        bool bnez_5;
                        do {
                            ctx->SetU64(31, 1450776);
                            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            // sub_0035D6E8 receives the direction component in F12, and its result
                            // in F0 is compared against F23. A result below the threshold sends
                            // the axis to the parallel branch.
                            sub_0035D6E8(ctx, ram);
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[23]);
                            if (!ctx->Cop1Condition) {
                                // Computes t1 = (first - start) / d and t2 = (second - start) / d,
                                // then swaps them so that F1 <= F2. For example, start 0, d = -2
                                // and corners 2 and 6 give -1 and -3, which become F1 = -3 and F2
                                // = -1.
                                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[3]);
                                ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[0]);
                                ctx->F[2] = Ps2Float.Div(ctx->F[2], ctx->F[0]);
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[1]);
                                bool bc1fl_0 = !ctx->Cop1Condition;
                                ctx->SetFpuBits(0, ctx->GetFpuBits(1));
                                if (!bc1fl_0) {
                                    ctx->SetFpuBits(1, ctx->GetFpuBits(2));
                                    ctx->SetFpuBits(2, ctx->GetFpuBits(0));
                                }
                                // The entry bound F21 only grows to the largest F1, and the exit
                                // bound F20 only shrinks to the smallest F2.
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[21], ctx->F[1]);
                                if (ctx->Cop1Condition) {
                                    ctx->SetFpuBits(21, ctx->GetFpuBits(1));
                                }
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[20]);
                                if (ctx->Cop1Condition) {
                                    ctx->SetFpuBits(20, ctx->GetFpuBits(2));
                                }
                                // The axis rejects when the exit bound is below F22 or below the
                                // entry bound. Cop1Condition carries this verdict to the shared
                                // test after the branches.
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[22]);
                                if (!ctx->Cop1Condition) {
                                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[21]);
                                }
                            } else {
                                // On a parallel axis, the box is rejected when the start lies
                                // below the first corner or the second corner lies below the
                                // start.
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                                if (!ctx->Cop1Condition) {
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                                }
                            }
                            // A rejection zeroes register 16 and leaves the loop. After the loop,
                            // register 16 no longer points at the direction but serves as a hit
                            // flag, which is set to 1 on success.
                            if (ctx->Cop1Condition) {
                                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                                rejected = true;
                                break;
                            }
                            ctx->SetS32(20, ctx->GetS32(20) + 1);
                            ctx->SetS32(19, ctx->GetS32(19) + 4);
                            ctx->SetS32(18, ctx->GetS32(18) + 4);
                            ctx->SetS32(17, ctx->GetS32(17) + 4);
                            // The loop runs while the axis counter is below 3, so exactly three
                            // axes are tested unless one rejects.
                            ctx->SetU64(2, (ulong)(ctx->GetS64(20) < 3 ? 1 : 0));
                            bnez_5 = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetS32(16, ctx->GetS32(16) + 4);
                        } while (bnez_5);
                        if (!rejected) {
                            // On a hit, the exit bound F20 becomes the hit value at offset 208.
                            // The point start + direction * F20 is stored at 176 to 184 and copied
                            // to 80 to 88. For example, start (1,0,0), direction (0,2,0) and F20 =
                            // 3 give (1,6,0).
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetFpuBits(20));
                            ctx->SetS32(16, 1);
                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[20]);
                            ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[20]);
                            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
                            ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[20]);
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 164u));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 168u));
                            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[2]);
                            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetFpuBits(2));
                            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 196u, ctx->GetFpuBits(4));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetFpuBits(3));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 180u, ctx->GetFpuBits(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 184u, ctx->GetFpuBits(1));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 200u, ctx->GetFpuBits(5));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 183u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 176u);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 184u));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 87u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 80u);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetU32(3));
                        }
                        // F20 is reused as zero bits for the equality tests below. sub_003082F8
                        // receives the register 5 argument saved at offset 216, and its F0 result
                        // is kept in F21 as a lower limit on hit values.
                        ctx->SetFpuBits(20, ctx->GetU32(0));
                        ctx->SetU64(31, 1451112);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 216u));
                        sub_003082F8(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 20u));
                        bool beqz_2 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetFpuBits(21, ctx->GetFpuBits(0));
                        bool skipCheck = false;
                        // With the flag at register 30 + 20 set, an element that was not hit skips
                        // both stages below. A hit whose value is nonzero and above F21 becomes a
                        // candidate for appending.
                        if (!beqz_2) {
                            bool beqz_3 = ctx->GetU64(16) == ctx->GetU64(0);
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 208u));
                            if (beqz_3) {
                                skipCheck = true;
                            } else {
                                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[20]);
                                if (!ctx->Cop1Condition) {
                                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[21], ctx->F[0]);
                                    bool bc1fl_1 = !ctx->Cop1Condition;
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 212u));
                                    if (!bc1fl_1) {
                                        // A callback at +72 with the argument at +68 can veto the
                                        // element by returning nonzero. When no callback is set,
                                        // register 2 is treated as zero.
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 72u));
                                        if (ctx->GetU64(2) == ctx->GetU64(0)) {
                                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                        } else {
                                            uint target_1 = ctx->GetU32(2);
                                            ctx->SetU64(31, 1451184);
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68u));
                                            RuntimeDispatcher.CallIndirect(target_1, ctx, ram);
                                        }
                                        bool bnez_1 = ctx->GetU64(2) != ctx->GetU64(0);
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 212u));
                                        if (!bnez_1) {
                                            // The XOR leaves zero exactly when the word at +908
                                            // equals 21, and such elements are not appended.
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 908u));
                                            ctx->SetU64(2, ctx->GetU64(2) ^ 21);
                                            if (ctx->GetU64(2) != ctx->GetU64(0)) {
                                                // The container in register 22 has an end pointer at
                                                // +4 and a limit at +8, compared unsigned. With
                                                // room, the element is stored at the end and the end
                                                // advances by 4. Otherwise sub_00174910 gets the
                                                // container in register 4, the end in register 5,
                                                // and the address of offset 212 in register 6.
                                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u));
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8u));
                                                ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));
                                                bool beqz_4 = ctx->GetU64(2) == ctx->GetU64(0);
                                                ctx->SetS32(6, ctx->GetS32(29) + 212);
                                                if (!beqz_4) {
                                                    ctx->SetS32(2, ctx->GetS32(5) + 4);
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 4u, ctx->GetU32(2));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(3));
                                                } else {
                                                    ctx->SetU64(31, 1451252);
                                                    ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                                                    sub_00174910(ctx, ram);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Best selection needs a hit whose value is below F24, nonzero, above F21,
                        // not vetoed by the callback, and with +908 not equal to 21. A winner
                        // updates F24, records the element at offset 232, and writes the value
                        // through the register 8 pointer saved at 220.
                        if (!skipCheck) {
                            bool beqz_5 = ctx->GetU64(16) == ctx->GetU64(0);
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 208u));
                            if (!beqz_5) {
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[24]);
                                bool beqz_6 = !ctx->Cop1Condition;
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 228u));
                                if (beqz_6) {
                                    reloadCount = false;
                                } else {
                                    ctx->SetFpuBits(0, ctx->GetU32(0));
                                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
                                    if (ctx->Cop1Condition) {
                                        reloadCount = false;
                                    } else {
                                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[21], ctx->F[1]);
                                        bool beqz_7 = !ctx->Cop1Condition;
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 212u));
                                        if (beqz_7) {
                                            reloadCount = false;
                                        } else {
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 72u));
                                            if (ctx->GetU64(3) == ctx->GetU64(0)) {
                                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                            } else {
                                                uint target_2 = ctx->GetU32(3);
                                                ctx->SetU64(31, 1451336);
                                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 68u));
                                                RuntimeDispatcher.CallIndirect(target_2, ctx, ram);
                                            }
                                            bool bnez_2 = ctx->GetU64(2) != ctx->GetU64(0);
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 228u));
                                            if (bnez_2) {
                                                reloadCount = false;
                                            } else {
                                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 212u));
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 908u));
                                                ctx->SetU64(2, ctx->GetU64(2) ^ 21);
                                                bool beqz_8 = ctx->GetU64(2) == ctx->GetU64(0);
                                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 220u));
                                                if (!beqz_8) {
                                                    ctx->SetFpuBits(24, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 208u));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 232u, ctx->GetU32(3));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetFpuBits(24));
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // This covers the paths that left register 3 holding something other than the
                // count.
                if (reloadCount) {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 228u));
                }
                // The index advances from register 23, and the loop continues while the new index
                // is below the count, compared signed.
                ctx->SetU64(16, ctx->GetU64(23) + ctx->GetU64(0));
                ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(3) ? 1 : 0));
                bnez_6 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 236u));
            } while (bnez_6);
        }
        // The result is the element recorded at offset 232, or zero if none passed every check.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 232u));
    }
    // Restores in reverse the registers spilled by the prologue, from the same offsets, so the
    // caller sees them unchanged.
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 384u));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 368u));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 352u));
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336u));
    ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320u));
    ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304u));
    ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
    ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
    ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 240u));
    ctx->SetFpuBits(24, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 432u));
    ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 424u));
    ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 416u));
    ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 408u));
    ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 400u));
    // Releases the frame and hands the restored register 31 to OnReturn.
    ctx->SetS32(29, ctx->GetS32(29) + 448);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
}

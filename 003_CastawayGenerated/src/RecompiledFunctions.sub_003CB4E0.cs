/*
 * Combines two four-float vectors held in guest memory by a weight passed in f12, writes the
 * 16-byte result to the buffer addressed by $4, and returns that address in $2. It first forms
 * their four-term dot product; if that is negative, it flips the sign of the second vector in
 * place and of the dot. A weight exactly equal to zero or to the constant loaded into f21 copies
 * one input unchanged. Otherwise, a dot at or above a threshold takes a difference-and-add path
 * followed by normalization, while a smaller dot takes a path built on three calls whose f0
 * results set two weights. All work runs on the emulated register file in ctx and a 144-byte stack
 * frame that holds callee-saved registers and three 16-byte scratch slots.
 */
using Castaway.Core;
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Guest arguments arrive in registers: $4 is the destination, $5 the first vector, $6 the
    /// second vector and f12 the weight; each vector is read as four 32-bit floats at offsets 0, 4,
    /// 8 and 12, so every one of these addresses must be readable for 16 bytes.
    /// </summary>
    public static unsafe void sub_003CB4E0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped entirely, so no frame is built and no
        // guest register is changed by this method.
        if (RuntimeDispatcher.CheckEntry(0x3CB4E0u, ctx, ram)) return;
        // Frame layout: sp+0, sp+16 and sp+32 are 16-byte scratch vectors, sp+48 holds $31,
        // sp+64/80/96 hold $18/$17/$16 and sp+112/120/128 hold f20/f21/f22; the restores at the
        // end read the same offsets, so any change here must be mirrored there.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        // $16, $17 and $18 are saved as full 128-bit values before the lines below overwrite them
        // with the argument pointers, and are put back at the end for the caller.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        // daddu $16, $6, $0
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        // daddu $17, $5, $0
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // f20, f21 and f22 are spilled because the body reuses them as long-lived locals that must
        // survive the nested calls: zero, the constant (later a divided factor) and the weight.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(20));
        // mov.s $f22, $f12
        ctx->SetFpuBits(22, ctx->GetFpuBits(12));
        // $31 must be kept because each nested call below sets it to a new return address before
        // jumping.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetFpuBits(21));
        // Moving the zero register's bits gives f20 the value 0.0, the reference for the sign
        // test, the zero-weight test and the zero-length test.
        ctx->SetFpuBits(20, ctx->GetU32(0));
        // The second vector's components go to f7, f6, f4, f5 and the first's to f0, f2, f3, f1;
        // the second's registers stay live so the negation block can reuse them without reloading.
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        // Dot product pairing components by offset: for first (1,2,0,0) and second (3,-4,0,0) the
        // sum is 3 - 8 + 0 + 0 = -5, which ends up in f12.
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[7]);
        // lwc1 $f4, 8($16)
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[6]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[4]);
        // lwc1 $f1, 12($17)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[5]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
        ctx->F[12] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        // c.lt.s $f12, $f20
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[12], ctx->F[20]);
        // signaling is only the negation of the comparison; the block below runs when the dot is
        // strictly less than zero.
        bool signaling = !ctx->Cop1Condition;
        // The destination pointer moves to callee-saved $18 because $4 is reused as a call
        // argument and the final return value must still be this address.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        if (!signaling)
        {
            // Negated components are written back into the caller's second vector, so every later
            // read through $16 (the equality copy and the last branch) sees the flipped vector;
            // the example above leaves (-3,4,0,0) in that memory.
            ctx->F[0] = Ps2Float.Neg(ctx->F[7]);
            ctx->F[1] = Ps2Float.Neg(ctx->F[6]);
            ctx->F[2] = Ps2Float.Neg(ctx->F[4]);
            // neg.s $f3, $f5
            ctx->F[3] = Ps2Float.Neg(ctx->F[5]);
            // swc1 $f0, 0($16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(0));
            // With the dot negated too, f12 is non-negative for the threshold test and the first
            // call of the last branch; the example's -5 becomes 5.
            ctx->F[12] = Ps2Float.Neg(ctx->F[12]);
            // swc1 $f1, 4($16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetFpuBits(1));
            // swc1 $f2, 8($16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetFpuBits(3));
        }
        // c.eq.s $f22, $f20
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[22], ctx->F[20]);
        // A weight exactly equal to zero short-circuits to a 16-byte copy of the first vector;
        // each ldl/ldr and sdl/sdr pair moves eight bytes without needing aligned addresses.
        if (ctx->Cop1Condition)
        {
            // ldl $2, 7($17)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 7u);
            // ldr $2, 0($17)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(17));
            // ldl $3, 15($17)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(17) + 15u);
            // ldr $3, 8($17)
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(17) + 8u);
            // sdl $2, 7($18)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(18) + 7u);
            // sdr $2, 0($18)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(18));
            // sdl $3, 15($18)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(18) + 15u);
            // sdr $3, 8($18)
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(18) + 8u);
        }
        else
        {
            // The constant is built in $1 and moved bitwise into f21, which serves as the second
            // equality target and later as the numerator of both divisions.
            ctx->SetS32(1, 1065353216);
            // mtc1 $1, $f21
            ctx->SetFpuBits(21, ctx->GetU32(1));
            // c.eq.s $f22, $f21
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[22], ctx->F[21]);
            // A weight exactly equal to f21 copies the second vector, including any sign flip
            // already written to its memory.
            if (ctx->Cop1Condition)
            {
                // ldl $2, 7($16)
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 7u);
                // ldr $2, 0($16)
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(16));
                // ldl $3, 15($16)
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 15u);
                // ldr $3, 8($16)
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 8u);
                // sdl $2, 7($18)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(18) + 7u);
                // sdr $2, 0($18)
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(18));
                // sdl $3, 15($18)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(18) + 15u);
                // sdr $3, 8($18)
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(18) + 8u);
            }
            else
            {
                // The threshold is assembled from an upper-half value OR-ed with the lower 16
                // bits, moved bitwise into f0 and compared as threshold <= dot.
                ctx->SetS32(1, 1065287680);
                ctx->SetU64(1, ctx->GetU64(1) | 48759UL);
                // mtc1 $1, $f0
                ctx->SetFpuBits(0, ctx->GetU32(1));
                // c.le.s $f0, $f12
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[12]);
                // The first branch below runs when the threshold is at or below the dot; otherwise
                // control goes to the three-call path.
                signaling = !ctx->Cop1Condition;
                // $4 points at scratch slot sp+16 before the branch, so whichever callee runs
                // first receives it as its first argument.
                ctx->SetS32(4, ctx->GetS32(29) + 16);
                if (!signaling)
                {
                    // The componentwise difference second minus first is built here and stored at
                    // sp+32..44; second (3,4,0,0) minus first (1,0,0,0) gives (2,4,0,0).
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    // $5 points the callee at that difference slot.
                    ctx->SetS32(5, ctx->GetS32(29) + 32);
                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                    // The weight becomes the float argument of the call.
                    ctx->SetFpuBits(12, ctx->GetFpuBits(22));
                    ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[3]);
                    // lwc1 $f4, 12($17)
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                    // lwc1 $f3, 8($17)
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                    // lwc1 $f6, 12($16)
                    ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                    ctx->F[6] = Ps2Float.Sub(ctx->F[6], ctx->F[4]);
                    ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[5]);
                    // swc1 $f2, 32($sp)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(2));
                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
                    // swc1 $f6, 44($sp)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44u, ctx->GetFpuBits(6));
                    // swc1 $f1, 36($sp)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(1));
                    // $31 is set to the guest return address the jump-and-link would produce, the
                    // same way every direct call in this function is prepared.
                    ctx->SetU64(31, 3978848UL);
                    // swc1 $f0, 40($sp)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(0));
                    // After the call, sp+16..28 is read as its output; those four values are added
                    // to the first vector and the sums land at sp+0..12.
                    sub_003DB130(ctx, ram);
                    // The first vector is reloaded from memory because the callee may have changed
                    // the float registers.
                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                    // lwc1 $f2, 8($17)
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                    ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                    ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                    // The sums written to sp+0..12 are then copied to the destination with the
                    // unaligned pair sequence, so the destination needs no particular alignment.
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                    // lwc1 $f4, 28($sp)
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28u));
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[6]);
                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[7]);
                    ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[4]);
                    // swc1 $f0, 0($sp)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
                    // swc1 $f1, 4($sp)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(1));
                    // swc1 $f2, 8($sp)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(2));
                    // swc1 $f5, 12($sp)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetFpuBits(5));
                    // ldl $2, 7($sp)
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
                    // ldr $2, 0($sp)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                    // ldl $3, 15($sp)
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 15u);
                    // ldr $3, 8($sp)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 8u);
                    // sdl $2, 7($18)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(18) + 7u);
                    // sdr $2, 0($18)
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(18));
                    // sdl $3, 15($18)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(18) + 15u);
                    // sdr $3, 8($18)
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(18) + 8u);
                    // The length is taken from the destination just written, as the square root of
                    // the sum of the four squares; (3,4,0,0) gives sqrt(9 + 16) = 5.
                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
                    ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[6], ctx->F[6]);
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
                    ctx->F[2] = Ps2Float.Mul(ctx->F[7], ctx->F[7]);
                    ctx->F[3] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                    ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
                    // c.eq.s $f0, $f20
                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[20]);
                    // A zero length hands the destination to sub_003DB108 through $4 instead of
                    // dividing; otherwise each component is multiplied by f21 divided by the
                    // length, so (3,4,0,0) becomes (3·f21/5, 4·f21/5, 0, 0), with f2, f3, f0, f1
                    // written back to offsets 0, 4, 8, 12.
                    if (ctx->Cop1Condition)
                    {
                        ctx->SetU64(31, 3979024UL);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_003DB108(ctx, ram);
                    }
                    else
                    {
                        // div.s $f0, $f21, $f0
                        ctx->F[0] = Ps2Float.Div(ctx->F[21], ctx->F[0]);
                        // mul.s $f1, $f4, $f0
                        ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                        // mul.s $f2, $f5, $f0
                        ctx->F[2] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                        // mul.s $f3, $f6, $f0
                        ctx->F[3] = Ps2Float.Mul(ctx->F[6], ctx->F[0]);
                        // mul.s $f0, $f7, $f0
                        ctx->F[0] = Ps2Float.Mul(ctx->F[7], ctx->F[0]);
                        // swc1 $f1, 12($18)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12u, ctx->GetFpuBits(1));
                        // swc1 $f2, 0($18)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetFpuBits(2));
                        // swc1 $f3, 4($18)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetFpuBits(3));
                        // swc1 $f0, 8($18)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetFpuBits(0));
                    }
                }
                else
                {
                    // Dot below threshold: three calls taking f12 and returning f0 produce two
                    // weights for a weighted sum of the inputs.
                    ctx->SetU64(31, 3979088UL);
                    // The call takes the non-negative dot in f12; its result replaces the zero in
                    // f20, which is callee-saved and so survives the next two calls.
                    sub_0035D8E0(ctx, ram);
                    // mov.s $f20, $f0
                    ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                    ctx->SetU64(31, 3979100UL);
                    // mov.s $f12, $f20
                    ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                    // This call receives f20; afterwards f12 becomes f21 minus the weight, taken
                    // before f21 changes, and f21 becomes f21 divided by this call's result, a
                    // factor shared by both weights.
                    sub_0035D7F0(ctx, ram);
                    // sub.s $f12, $f21, $f22
                    ctx->F[12] = Ps2Float.Sub(ctx->F[21], ctx->F[22]);
                    // div.s $f21, $f21, $f0
                    ctx->F[21] = Ps2Float.Div(ctx->F[21], ctx->F[0]);
                    // f12 becomes (f21 minus weight) times f20 as the argument of the next call.
                    ctx->SetU64(31, 3979124UL);
                    // mul.s $f12, $f12, $f20
                    ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[20]);
                    // Its result times the shared factor is the first weight; the first vector is
                    // scaled by it into sp+16..28, and then the weight times f20 becomes the
                    // argument of the last call.
                    sub_0035D7F0(ctx, ram);
                    // mul.s $f0, $f0, $f21
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[21]);
                    // lwc1 $f2, 12($17)
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                    // lwc1 $f3, 0($17)
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    // mul.s $f12, $f22, $f20
                    ctx->F[12] = Ps2Float.Mul(ctx->F[22], ctx->F[20]);
                    // lwc1 $f1, 4($17)
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                    // lwc1 $f4, 8($17)
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                    // mul.s $f2, $f0, $f2
                    ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                    // mul.s $f3, $f0, $f3
                    ctx->F[3] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                    // mul.s $f1, $f0, $f1
                    ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                    // mul.s $f0, $f0, $f4
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
                    // swc1 $f2, 28($sp)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetFpuBits(2));
                    // swc1 $f3, 16($sp)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(3));
                    // swc1 $f1, 20($sp)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(1));
                    ctx->SetU64(31, 3979184UL);
                    // swc1 $f0, 24($sp)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(0));
                    // Its result times the shared factor is the second weight; the second vector,
                    // possibly sign-flipped, is scaled by it and kept at sp+32..44.
                    sub_0035D7F0(ctx, ram);
                    // mul.s $f0, $f0, $f21
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[21]);
                    // lwc1 $f7, 12($16)
                    ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                    // lwc1 $f3, 0($16)
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    // lwc1 $f5, 4($16)
                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    // lwc1 $f2, 8($16)
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                    // mul.s $f7, $f0, $f7
                    ctx->F[7] = Ps2Float.Mul(ctx->F[0], ctx->F[7]);
                    // mul.s $f3, $f0, $f3
                    ctx->F[3] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                    // lwc1 $f6, 16($sp)
                    ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                    // mul.s $f5, $f0, $f5
                    ctx->F[5] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
                    // lwc1 $f4, 20($sp)
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                    // mul.s $f0, $f0, $f2
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                    // lwc1 $f1, 24($sp)
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                    // lwc1 $f2, 28($sp)
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28u));
                    // Each sum pairs like offsets: sp+0 gets scaled first x plus scaled second x,
                    // and so on up to sp+12, before the unaligned copy to the destination.
                    ctx->F[6] = Ps2Float.Add(ctx->F[6], ctx->F[3]);
                    ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[5]);
                    // swc1 $f3, 32($sp)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(3));
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                    // swc1 $f5, 36($sp)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(5));
                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[7]);
                    // swc1 $f6, 0($sp)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(6));
                    // swc1 $f4, 4($sp)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(4));
                    // swc1 $f1, 8($sp)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(1));
                    // swc1 $f2, 12($sp)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetFpuBits(2));
                    // swc1 $f0, 40($sp)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(0));
                    // swc1 $f7, 44($sp)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44u, ctx->GetFpuBits(7));
                    // ldl $2, 7($sp)
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
                    // ldr $2, 0($sp)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                    // ldl $3, 15($sp)
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 15u);
                    // ldr $3, 8($sp)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 8u);
                    // sdl $2, 7($18)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(18) + 7u);
                    // sdr $2, 0($18)
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(18));
                    // sdl $3, 15($18)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(18) + 15u);
                    // sdr $3, 8($18)
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(18) + 8u);
                }
            }
        }
        // daddu $2, $18, $0
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        // Every path reaches here with $2 already holding the destination address; saved registers
        // come back from the offsets they were spilled to, and sp is released only after all
        // reads.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
        // addiu $29, $29, 144
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        // The dispatcher receives the restored $31 as the guest return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}

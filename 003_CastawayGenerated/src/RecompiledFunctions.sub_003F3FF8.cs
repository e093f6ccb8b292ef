/*
 * Blends a working vector of three floats plus a fourth float toward per-element targets,
 * transforms it through a matrix, and writes 16 bytes to a caller buffer. The method takes three
 * pointers in registers 4, 5 and 6. It seeds the vector at stack offsets 0..15 from the object at
 * word 44 of the first pointer. When that object's word 24 is nonzero, it walks a 208-byte-stride
 * array, moving the vector toward each active element's target by a clamped weight, and then adds
 * an offset vector. On every path it calls sub_003DBE18 on the second pointer, transforms the
 * vector by the matrix there and stores the result at the third pointer.
 */
namespace Castaway.Generated;
using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes its arguments and leaves its state in ctx registers, with memory reached through ram.
    /// Register 4 (kept in 19) is the source object, register 5 (kept in 18) is the matrix block,
    /// and register 6 (kept in 22) is the 16-byte output.
    /// </summary>
    public static unsafe void sub_003F3FF8(CpuContext* ctx, byte* ram) {
        // When CheckEntry reports true, the whole body is skipped and the method returns at once,
        // with no frame pushed and nothing saved.
        if (RuntimeDispatcher.CheckEntry(0x003F3FF8u, ctx, ram)) return;
        // Carves a 240-byte frame from register 29. Offsets 0..95 are working vectors and scratch
        // space, and 96..239 hold saved registers.
        ctx->SetS32((int)(29), ctx->GetS32((int)(29)) + -240);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 176), ctx->GetVec((int)(18)));
        ctx->SetU64((int)(18), ctx->GetU64((int)(5)) + ctx->GetU64((int)(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 160), ctx->GetVec((int)(19)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 112), ctx->GetVec((int)(22)));
        ctx->SetU64((int)(19), ctx->GetU64((int)(4)) + ctx->GetU64((int)(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 208), ctx->GetVec((int)(16)));
        ctx->SetU64((int)(22), ctx->GetU64((int)(6)) + ctx->GetU64((int)(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 192), ctx->GetVec((int)(17)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 144), ctx->GetVec((int)(20)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 128), ctx->GetVec((int)(21)));
        // Register 31 is saved because each call below loads its own return value into it. It is
        // reloaded at 223 for OnReturn.
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 96), ctx->GetU64((int)(31)));
        // Float registers 20 and 21 carry the blend weight across calls, so their entry values are
        // kept at offsets 224 and 232.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 232), ctx->GetFpuBits((int)(21)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 224), ctx->GetFpuBits((int)(20)));
        // p is word 44 of the source object. Its words at 32..47 seed the working vector.
        ctx->SetS32((int)(2), unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)(19)) + 44))));
        // The Left/Right pair moves the 8 bytes at p+32..39, and the word at p+40 follows.
        // Together they copy three floats to stack offsets 0..11.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32((int)(2)) + 39));
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32((int)(2)) + 32));
        ctx->SetS32((int)(4), unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)(2)) + 40))));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32((int)(29)) + 7));
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32((int)(29)) + 0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 8), ctx->GetU32((int)(4)));
        // The fourth value, at p+44, goes to stack offset 12 and is blended separately from the
        // first three.
        ctx->SetFpuBits((int)(0), Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)(2)) + 44)));
        var cond_beq_3f40bc = ctx->GetU64((int)(2)) == ctx->GetU64((int)(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 12), ctx->GetFpuBits((int)(0)));
        // Leaves register 2 as word 24 of p when p is nonzero, and as 0 otherwise. Only a nonzero
        // result enters the blending block.
        if (!(cond_beq_3f40bc)) {
            ctx->SetS32((int)(2), unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)(2)) + 24))));
        } else {
            ctx->SetU64((int)(2), ctx->GetU64((int)(0)) + ctx->GetU64((int)(0)));
        }
        if (ctx->GetU64((int)(2)) != ctx->GetU64((int)(0))) {
            // Element count n is read as a signed word. When n <= 0 the loop is skipped, but the
            // offset add at 164 still runs.
            ctx->SetS32((int)(2), unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)(19)) + 72))));
            var cond_blez_3f40ec = ctx->GetS64((int)(2)) <= 0L;
            // Register 4 is the element index i and starts at 0.
            ctx->SetU64((int)(4), ctx->GetU64((int)(0)) + ctx->GetU64((int)(0)));
            if (!(cond_blez_3f40ec)) {
                // Register 20 keeps the address of stack offset 16 across calls. It becomes the
                // first argument of sub_003C5B70.
                ctx->SetS32((int)(20), ((int)ctx->GetS32((int)(29)) + ((int)16)));
                // 208 is the element stride. It is set again at 161 because register 2 is reused
                // inside the loop.
                ctx->SetS32((int)(2), 208);
                bool loop_3f4060;
                do {
                    // The array base is reread from word 76 of the source object on every pass
                    // rather than cached.
                    ctx->SetS32((int)(3), unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)(19)) + 76))));
                    // Element address is base + i*208; for i = 3 the offset is 624. The product is
                    // also placed in LO and HI.
                    var temp_mul_3f4064 = (long)ctx->GetS32((int)(4)) * (long)((int)ctx->GetS32((int)(2)));
                    ctx->LO = (ulong)((int)(temp_mul_3f4064));
                    ctx->HI = (ulong)((int)(temp_mul_3f4064 >> 32));
                    ctx->SetS32((int)(2), (int)(temp_mul_3f4064));
                    ctx->SetS32((int)(16), (ctx->GetS32((int)(3)) + ctx->GetS32((int)(2))));
                    // Word 140 of the element selects whether it takes part. A zero skips the
                    // element, and the loop only advances.
                    ctx->SetS32((int)(17), unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)(16)) + 140))));
                    var cond_beq_3f4078 = ctx->GetU64((int)(17)) == ctx->GetU64((int)(0));
                    ctx->SetS32((int)(21), ((int)ctx->GetS32((int)(4)) + ((int)1)));
                    if (!(cond_beq_3f4078)) {
                        ctx->SetFpuBits((int)(20), Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)(16)) + 96)));
                        // Copying register 0's bits makes f0 the float zero, used as the lower
                        // bound here and compared against again below.
                        ctx->SetFpuBits((int)(0), ctx->GetU32((int)(0)));
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
                        if (ctx->Cop1Condition) {
                            ctx->SetFpuBits((int)(20), ctx->GetFpuBits((int)(0)));
                        }
                        ctx->SetS32((int)(1), 0x3f800000);
                        ctx->SetFpuBits((int)(1), ctx->GetU32((int)(1)));
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[20]);
                        if (ctx->Cop1Condition) {
                            ctx->SetFpuBits((int)(20), ctx->GetFpuBits((int)(1)));
                        }
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
                        if (ctx->Cop1Condition) {
                            ctx->SetFpuBits((int)(20), ctx->GetFpuBits((int)(0)));
                        }
                        // A weight equal to zero after clamping skips the whole blend, so such an
                        // element leaves the vector unchanged.
                        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[20], ctx->F[0]);
                        if (!ctx->Cop1Condition) {
                            // sub_003F4350 gets an output buffer at stack offset 32, the source
                            // object and the element.
                            ctx->SetS32((int)(4), ((int)ctx->GetS32((int)(29)) + ((int)32)));
                            ctx->SetU64((int)(5), ctx->GetU64((int)(19)) + ctx->GetU64((int)(0)));
                            ctx->SetU64((int)(6), ctx->GetU64((int)(16)) + ctx->GetU64((int)(0)));
                            ctx->SetU64((int)(31), (ulong)(0x003f4104u));
                            // Because of the clamp, |w| equals w. f21 keeps it for the
                            // fourth-value blend at 152.
                            ctx->F[21] = Ps2Float.Abs(ctx->F[20]);
                            sub_003F4350(ctx, ram);
                            // Copies the three floats written at stack 32..43 by sub_003F4350 into
                            // the target slot at 16..27.
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32((int)(29)) + 39));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32((int)(29)) + 32));
                            ctx->SetS32((int)(3), unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 40))));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32((int)(29)) + 23));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32((int)(29)) + 16));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 24), ctx->GetU32((int)(3)));
                            // Sets up the override loop: a mask base of 1 in register 7, bit index
                            // k in register 6 from 0, destination stack+16 and source element+144.
                            ctx->SetS32((int)(7), (int)(((int)(0 /* zero */)) + 1));
                            ctx->SetU64((int)(6), ctx->GetU64((int)(0)) + ctx->GetU64((int)(0)));
                            ctx->SetS32((int)(5), ((int)ctx->GetS32((int)(29)) + ((int)16)));
                            ctx->SetS32((int)(4), ((int)ctx->GetS32((int)(16)) + ((int)144)));
                            bool cond_bnel_3f4170;
                            do {
                                ctx->SetS32((int)(2), unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)(16)) + 8))));
                                // For each k, if bit k of element word 8 is set, component k of
                                // the target is replaced by the element's own float. With flags
                                // 0b101, x and z come from element+144 and +152, and y keeps the
                                // call's value.
                                ctx->SetS32((int)(3), (int)(((uint)((uint)ctx->GetU32((int)(7)))) << (int)(int)(((uint)((uint)ctx->GetU32((int)(6)))) & 0x1f)));
                                ctx->SetU64((int)(2), ctx->GetU64((int)(2)) & ctx->GetU64((int)(3)));
                                var cond_beq_3f4140 = ctx->GetU64((int)(2)) == ctx->GetU64((int)(0));
                                ctx->SetS32((int)(6), ((int)ctx->GetS32((int)(6)) + ((int)1)));
                                if (!(cond_beq_3f4140)) {
                                    ctx->SetFpuBits((int)(0), Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)(4)))));
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)(5))), ctx->GetFpuBits((int)(0)));
                                }
                                ctx->SetS32((int)(5), ((int)ctx->GetS32((int)(5)) + ((int)4)));
                                // Stops once k reaches 3, so exactly three components are checked.
                                ctx->SetU64((int)(2), (ulong)((ctx->GetS64((int)(6)) < unchecked((long)((long)((short)3)))) ? 1 : 0));
                                cond_bnel_3f4170 = ctx->GetU64((int)(2)) != ctx->GetU64((int)(0));
                                ctx->SetS32((int)(4), ((int)ctx->GetS32((int)(4)) + ((int)4)));
                            } while (cond_bnel_3f4170);
                            // The fourth target comes from word 76 of the object at element word
                            // 140 and is held at stack offset 28.
                            ctx->SetFpuBits((int)(0), Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)(17)) + 76)));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 28), ctx->GetFpuBits((int)(0)));
                            // Bit 8 (value 256) of element word 8 sends the target through
                            // sub_003C5B70. That call gets stack+16 as both its first and third
                            // argument and the current vector's address as its second.
                            ctx->SetS32((int)(2), unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)(16)) + 8))));
                            ctx->SetU64((int)(2), ctx->GetU64((int)(2)) & 256ul);
                            var cond_beq_3f418c = ctx->GetU64((int)(2)) == ctx->GetU64((int)(0));
                            // Register 4 is set before the branch, so it holds stack+16 whether or
                            // not the call happens.
                            ctx->SetU64((int)(4), ctx->GetU64((int)(20)) + ctx->GetU64((int)(0)));
                            if (!(cond_beq_3f418c)) {
                                ctx->SetU64((int)(5), ctx->GetU64((int)(29)) + ctx->GetU64((int)(0)));
                                ctx->SetU64((int)(31), (ulong)(0x003f4180u));
                                ctx->SetU64((int)(6), ctx->GetU64((int)(20)) + ctx->GetU64((int)(0)));
                                sub_003C5B70(ctx, ram);
                            }
                            // Computes current += (target - current) * w per component. With
                            // current x = 2, target x = 6 and w = 0.25, the difference is 4, the
                            // step is 1 and the new x is 3.
                            ctx->SetFpuBits((int)(5), Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 0)));
                            ctx->SetFpuBits((int)(0), Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 16)));
                            ctx->SetFpuBits((int)(6), Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 4)));
                            ctx->SetFpuBits((int)(7), Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 8)));
                            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[5]);
                            ctx->SetFpuBits((int)(1), Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 20)));
                            ctx->SetFpuBits((int)(2), Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 24)));
                            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[6]);
                            // The differences (80..88), scaled steps (64..72) and new values
                            // (48..56) are staged in scratch stack slots.
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 80), ctx->GetFpuBits((int)(0)));
                            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[7]);
                            ctx->F[3] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                            ctx->F[4] = Ps2Float.Mul(ctx->F[1], ctx->F[20]);
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 84), ctx->GetFpuBits((int)(1)));
                            ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[20]);
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 88), ctx->GetFpuBits((int)(2)));
                            ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[3]);
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 64), ctx->GetFpuBits((int)(3)));
                            ctx->F[6] = Ps2Float.Add(ctx->F[6], ctx->F[4]);
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 68), ctx->GetFpuBits((int)(4)));
                            ctx->F[7] = Ps2Float.Add(ctx->F[7], ctx->F[0]);
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 72), ctx->GetFpuBits((int)(0)));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 48), ctx->GetFpuBits((int)(5)));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 52), ctx->GetFpuBits((int)(6)));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 56), ctx->GetFpuBits((int)(7)));
                            // Copies the 12 bytes at 48..59 back to offsets 0..11, making the
                            // blended vector the start point for the next element.
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32((int)(29)) + 55));
                            Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32((int)(29)) + 48));
                            ctx->SetS32((int)(2), unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 56))));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32((int)(29)) + 7));
                            Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32((int)(29)) + 0));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 8), ctx->GetU32((int)(2)));
                            // The fourth value uses the same blend: stack12 += w * (stack28 -
                            // stack12).
                            ctx->SetFpuBits((int)(1), Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 12)));
                            ctx->SetFpuBits((int)(0), Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 28)));
                            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                            ctx->F[0] = Ps2Float.Mul(ctx->F[21], ctx->F[0]);
                            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 12), ctx->GetFpuBits((int)(1)));
                        }
                    }
                    // The count is reread here too. The loop continues while i+1 < n, compared as
                    // signed 64-bit values.
                    ctx->SetS32((int)(2), unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)(19)) + 72))));
                    ctx->SetU64((int)(4), ctx->GetU64((int)(21)) + ctx->GetU64((int)(0)));
                    ctx->SetU64((int)(2), (ulong)(((long)ctx->GetU64((int)(4))) < ((long)ctx->GetS64((int)(2))) ? 1 : 0));
                    loop_3f4060 = ctx->GetU64((int)(2)) != ctx->GetU64((int)(0));
                    ctx->SetS32((int)(2), 208);
                } while (loop_3f4060);
            }
            // p is reloaded because registers 2 and 3 were overwritten in the loop. Floats at
            // 16..24 past word 20 of p are added to the three components.
            ctx->SetS32((int)(3), unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)(19)) + 44))));
            ctx->SetFpuBits((int)(1), Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 0)));
            ctx->SetS32((int)(2), unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)(3)) + 20))));
            ctx->SetFpuBits((int)(2), Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 4)));
            ctx->SetFpuBits((int)(0), Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)(2)) + 16)));
            ctx->SetS32((int)(2), ((int)ctx->GetS32((int)(2)) + ((int)16)));
            ctx->SetFpuBits((int)(3), Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 8)));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 0), ctx->GetFpuBits((int)(1)));
            ctx->SetFpuBits((int)(0), Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)(2)) + 4)));
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 4), ctx->GetFpuBits((int)(2)));
            ctx->SetFpuBits((int)(0), Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)(2)) + 8)));
            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 8), ctx->GetFpuBits((int)(3)));
        }
        // sub_003DBE18 runs on the matrix block before its floats are read, on both paths.
        ctx->SetU64((int)(31), (ulong)(0x003f4268u));
        ctx->SetU64((int)(4), ctx->GetU64((int)(18)) + ctx->GetU64((int)(0)));
        sub_003DBE18(ctx, ram);
        // Row stride is 16 bytes. The new x is vx*m0 + vy*m16 + vz*m32 + m48, and y and z use
        // columns 4 and 8 in the same way. With vx = 1, m0 = 1, the other x-column terms 0 and m48
        // = 10, the new x is 11.
        ctx->SetFpuBits((int)(3), Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)(18)) + 0)));
        ctx->SetFpuBits((int)(2), Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)(18)) + 4)));
        ctx->SetFpuBits((int)(1), Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 0)));
        ctx->SetFpuBits((int)(4), Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)(18)) + 8)));
        ctx->SetFpuBits((int)(8), Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)(18)) + 16)));
        ctx->F[3] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
        ctx->SetFpuBits((int)(7), Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)(18)) + 20)));
        ctx->F[2] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
        ctx->SetFpuBits((int)(6), Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 4)));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[4]);
        ctx->SetFpuBits((int)(10), Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)(18)) + 24)));
        ctx->F[8] = Ps2Float.Mul(ctx->F[6], ctx->F[8]);
        ctx->SetFpuBits((int)(9), Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)(18)) + 32)));
        ctx->F[7] = Ps2Float.Mul(ctx->F[6], ctx->F[7]);
        ctx->SetFpuBits((int)(4), Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)(18)) + 40)));
        ctx->SetFpuBits((int)(5), Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 8)));
        ctx->F[6] = Ps2Float.Mul(ctx->F[6], ctx->F[10]);
        ctx->SetFpuBits((int)(10), Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)(18)) + 36)));
        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[8]);
        ctx->F[4] = Ps2Float.Mul(ctx->F[5], ctx->F[4]);
        ctx->SetFpuBits((int)(11), Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)(18)) + 56)));
        ctx->F[9] = Ps2Float.Mul(ctx->F[5], ctx->F[9]);
        ctx->SetFpuBits((int)(8), Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)(18)) + 48)));
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[7]);
        // Saved registers are restored between the float steps. Register 18 is restored at 215,
        // only after its last matrix read at 209.
        ctx->SetVec((int)(16), Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 208)));
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[6]);
        ctx->SetFpuBits((int)(7), Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)(18)) + 52)));
        ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[10]);
        ctx->SetFpuBits((int)(6), Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 12)));
        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[9]);
        ctx->SetVec((int)(17), Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 192)));
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
        ctx->SetVec((int)(18), Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 176)));
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]);
        ctx->SetVec((int)(19), Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 160)));
        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[8]);
        ctx->SetVec((int)(20), Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 144)));
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[11]);
        ctx->SetVec((int)(21), Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 128)));
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[7]);
        ctx->SetU64((int)(31), Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 96)));
        // The transformed x, y and z are staged at stack offsets 16..24 for the 12-byte copy to
        // the output.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 16), ctx->GetFpuBits((int)(3)));
        // The fourth output is stack12 times f0, and f0 is not reloaded here after sub_003DBE18
        // returns.
        ctx->F[6] = Ps2Float.Mul(ctx->F[6], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 24), ctx->GetFpuBits((int)(1)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 20), ctx->GetFpuBits((int)(2)));
        ctx->SetFpuBits((int)(21), Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 232)));
        // Copies the transformed three floats to output offsets 0..11. The fourth value goes to
        // offset 12.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32((int)(29)) + 23));
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32((int)(29)) + 16));
        ctx->SetS32((int)(6), unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 24))));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32((int)(22)) + 7));
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32((int)(22)) + 0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)(22)) + 8), ctx->GetU32((int)(6)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32((int)(22)) + 12), ctx->GetFpuBits((int)(6)));
        // Register 22 is restored only after its last use as the output address.
        ctx->SetVec((int)(22), Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 112)));
        ctx->SetFpuBits((int)(20), Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32((int)(29)) + 224)));
        // Pops the 240-byte frame and returns register 29 to its entry value.
        ctx->SetS32((int)(29), ((int)ctx->GetS32((int)(29)) + ((int)240)));
        // Hands control back through the return address reloaded from stack offset 96.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((int)(31)));
        return;
    }
}

/*
 * Runs routines against a register file held in ctx and a memory image in ram. Register 29 is the
 * stack pointer and 31 the return address. Registers 4 to 8 carry inputs, 2 carries the result,
 * and 16 to 20 are callee-saved values spilled to and restored from each frame. Every routine
 * first lets RuntimeDispatcher.CheckEntry claim the call and returns at once if it does; otherwise
 * it ends by passing register 31 to RuntimeDispatcher.OnReturn. Two routines work on integer 2D
 * coordinates: one turns a vector into a clamped dot-product factor, the other clamps a coordinate
 * pair against stored bounds before calling out. The rest call a helper with fixed arguments or
 * move fields of the structure addressed by register 4.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes a structure pointer in register 4 and two integers in registers 5 and 6, and stores a
    /// product into the structure's word at offset 4. The product is F0, as left by sub_0014F028,
    /// times a clamped dot product. That call receives the structure's words at offsets 32 and 36
    /// as registers 5 and 6, plus the frame address sp+0 in register 7.
    /// </summary>
    public static unsafe void sub_00177068(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x177068u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        // Register 7 gets the frame base, so the callee receives the address of the scratch words
        // at sp+0 and sp+4, which are read back as a vector after it returns.
        ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32u));
        ctx->SetU64(31, 0x177098u);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36u));
        sub_0014F028(ctx, ram);
        // Negates the saved register-6 input, so the vector formed is (register 5, -register 6);
        // for example, inputs 3 and 4 give (3, -4).
        ctx->SetS32(16, ctx->GetS32(0) - ctx->GetS32(16));
        ctx->SetFpuBits(3, ctx->GetU32(17));
        ctx->F[3] = Ps2Float.CvtSW((int)ctx->GetFpuBits(3));
        ctx->SetFpuBits(2, ctx->GetU32(16));
        ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
        // F5 keeps the callee's F0 result before F0 is reused for squaring; it is the final
        // multiplier.
        ctx->SetFpuBits(5, ctx->GetFpuBits(0));
        ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
        // The unscaled components are stored at sp+16 and sp+20 first, so the zero-length branch
        // leaves them as they are.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(3));
        ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(2));
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
        // F1 is now the vector's length; for (3, -4) it is 5.
        ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
        // All-zero register bits give 0.0 in F4, which serves as the zero for both comparisons and
        // later as the lower bound of the factor.
        ctx->SetFpuBits(4, ctx->GetU32(0));
        // A zero-length vector skips the division and so never divides by zero; its stored
        // components stay unscaled.
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[4]);
        if (ctx->Cop1Condition)
        {
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        }
        else
        {
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            // F0 becomes the constant loaded through register 1 divided by the length, and both
            // components are multiplied by it and written back over sp+16 and sp+20.
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        }
        // Registers 3 and 2 point at sp+36 and sp+32; register 2 ends up selecting which of the
        // two words is loaded as the factor.
        ctx->SetS32(3, ctx->GetS32(29) + 36);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(2, ctx->GetS32(29) + 32);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(4));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        // F1 is the dot product of the callee's vector at sp+0/sp+4 with the vector at
        // sp+16/sp+20.
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
        // Only a dot product strictly above 0.0 is used; zero, negative or NaN values leave
        // register 2 at sp+32, which holds 0.0. Example: a dot of -2 gives 0, and a dot of 0.5
        // gives F5*0.5.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[4], ctx->F[1]);
        bool __tmp___temp_1 = !(ctx->Cop1Condition);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(1));
        if (!__tmp___temp_1)
        {
            ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
        }
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        // The product goes to offset 4 of the structure, addressed through register 18, which
        // holds the original register 4.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetFpuBits(0));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        // Registers 16 to 18 and 31 are reloaded from the frame before the 112 bytes are popped,
        // so the caller gets its values back.
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_002E8BD8 with the incoming registers; a nonzero result ends the routine with
    /// nothing written. Otherwise it updates the structure S in register 4, clamps its integer pair
    /// X at S+32 and Y at S+36, passes the pair on, and writes results to the pointers that came in
    /// registers 6 and 7.
    /// </summary>
    public static unsafe void sub_00177170(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x177170u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        // Inputs move to callee-saved registers: 16 holds S, 17 the source pair pointer from
        // register 5, 18 the register 8 value, 19 the float-pair output from register 6, and 20
        // the 8-byte output from register 7.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(31, 0x1771A4u);
        ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
        sub_002E8BD8(ctx, ram);
        // On a nonzero return only register 16 is restored here; the others are restored in the
        // shared epilogue.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        }
        else
        {
            // Copies 8 bytes from register 17's address into S+44..S+51 with the unaligned
            // left/right load and store pair. It then stores register 8's value at S+40 before
            // calling sub_0014F1F8 on S.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(17));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 51u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 44u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, ctx->GetU32(18));
            ctx->SetU64(31, 0x1771C8u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0014F1F8(ctx, ram);
            // The clamp below keeps X within [S+16, S+20] and Y within [S+24, S+28]. The upper
            // bound is applied first and then the lower one, so a lower bound above the upper one
            // wins.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
            ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
            bool __tmp___temp_1 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
            bool storeFirst = false;
            bool skipClamp = false;
            // When X is not below its minimum, this branch checks whether anything needs clamping;
            // if Y is also in range, skipClamp bypasses all writes.
            if (!__tmp___temp_1)
            {
                ctx->SetU64(3, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                bool __tmp___temp_4 = !(ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                if (__tmp___temp_4)
                {
                    // X is above its maximum; register 4 already holds that maximum, so storeFirst
                    // goes straight to storing it.
                    storeFirst = true;
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            // Both coordinates are already in range; for example, X=50 in [0,100]
                            // with Y=10 in [0,20] leaves S untouched.
                            skipClamp = true;
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
                        }
                    }
                    if (!skipClamp)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                    }
                }
            }
            if (!skipClamp)
            {
                // On paths where storeFirst is false, register 2 holds the X maximum and register
                // 3 holds X at this point.
                bool storeX = storeFirst;
                if (!storeFirst)
                {
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                    }
                    else
                    {
                        storeX = true;
                    }
                }
                if (storeX)
                {
                    // Example: X=150 with a maximum of 100 is written back as 100, then reread so
                    // the lower-bound test sees the clamped value.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(4));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    // Lower bound for X, tested after the upper one.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(3));
                }
                // Y gets the same treatment: it is capped at S+28, then raised to S+24 if below
                // it.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
                ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetU32(3));
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetU32(3));
                }
            }
            ctx->SetU64(31, 0x17726Cu);
            // The result of sub_002800F0 in register 2 becomes the first argument to sub_00280180,
            // with the clamped X and Y as the next two.
            sub_002800F0(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x17727Cu);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
            sub_00280180(ctx, ram);
            // The clamped integers are converted to floats and stored as a pair at register 19's
            // address.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            // With a nonzero register 8 input, the 8 bytes at register 17 are copied unchanged to
            // register 20's address. With zero, both floats there are first multiplied by the
            // float at S+4.
            bool __tmp___temp_9 = ctx->GetU64(18) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetFpuBits(1));
            if (!__tmp___temp_9)
            {
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(17));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(20) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(20));
            }
            else
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                // The scaled pair is staged at sp+0 and sp+4 so the same 8-byte copy sequence can
                // move it to the output.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(20) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(20));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_00177320 with its register 4 argument and returns that same pointer in register 2,
    /// whatever the callee leaves there; register 16 carries the pointer across the call.
    /// </summary>
    public static unsafe void sub_001772F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1772F8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x17730Cu);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_00177320(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_0047C480 with register 4 unchanged, register 5 set to 0 and register 6 set to 24;
    /// register 2 is left as the callee sets it.
    /// </summary>
    public static unsafe void sub_00177320(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x177320u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x177334u);
        ctx->SetS32(6, 24);
        sub_0047C480(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Leaf routine with no frame. It copies the 12 bytes at offsets 8 to 19 of the structure in
    /// register 4 to offsets 20 to 31, as an unaligned 8-byte move plus one word. It then stores
    /// the word at offset 92 into a fixed global address.
    /// </summary>
    public static unsafe void sub_00177340(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x177340u, ctx, ram)) return;
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 8u);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 27u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 20u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28u, ctx->GetU32(5));
        ctx->SetS32(3, 5963776);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 92u));
        // The address is a constant base in register 3 plus an unsigned offset that wraps in 32
        // bits, so it lands below the base.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294936920u, ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores register 5 into the word at offset 4 of register 4's structure; sub_00177370 reads
    /// the same word back.
    /// </summary>
    public static unsafe void sub_00177368(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x177368u, ctx, ram)) return;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the word at offset 4 of register 4's structure in register 2.
    /// </summary>
    public static unsafe void sub_00177370(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x177370u, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Copies 16 bytes from the structure in register 4 into the buffer at register 5. The words at
    /// offsets 8 and 12 go to 0 and 4 as raw bits through FPU registers, with no conversion. Then
    /// the 8 bytes at offsets 80 to 87 go to 8 to 15.
    /// </summary>
    public static unsafe void sub_00177378(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x177378u, ctx, ram)) return;
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetFpuBits(1));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 87u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 80u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 15u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(5) + 8u);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Writes the 8 bytes at register 5's address into offsets 80 to 87 of register 4's structure,
    /// the field sub_00177378 copies out as its last 8 bytes.
    /// </summary>
    public static unsafe void sub_001773A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1773A0u, ctx, ram)) return;
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(5));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 87u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 80u);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

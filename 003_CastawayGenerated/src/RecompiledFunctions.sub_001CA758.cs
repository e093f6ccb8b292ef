/*
 * Writes an integer point to the buffer at a2: the integer pair at a0 (x at offset 0, y at 4) plus
 * a float offset passed in f12 (x) and f13 (y), after that offset is rearranged according to the
 * mode in a1. Modes 0, 2, 4 and 6 are handled inline. Every other mode builds a table on the stack
 * with sub_002622F8, runs a 4x4 multiply, and passes the result through sub_002620E8 and
 * sub_00262200. Callee-saved s0–s2, f20, f21 and ra are spilled to a 192-byte frame and restored
 * in the common tail, after s1 and s2 have been used for the last time.
 */
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_001CA758(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        // The entry check is passed this routine's own address. When it reports true, the body is
        // skipped, so no frame is allocated and nothing is written through a2.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(1877848u, ctx, ram)) { return; }
        // Register 29 is the MIPS stack pointer. Frame layout: 0–63 table, 64 vector, 80 result,
        // 96 input triple, 112 ra, 128/144/160 s2/s1/s0, 176/184 f20/f21. The +192 just before
        // return balances this.
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -192)));
        ctx->SetS32(2, unchecked((int)2));
        Castaway.Core.Ps2Memory.Write128((ctx), ram, unchecked(ctx->GetU32(29) + (uint)(144)), unchecked(ctx->GetVec(17)));
        Castaway.Core.Ps2Memory.Write128((ctx), ram, unchecked(ctx->GetU32(29) + (uint)(128)), unchecked(ctx->GetVec(18)));
        // s1 keeps the base-point pointer from a0 across the calls in the transform path, because
        // a0 is reused for call arguments.
        ctx->SetU64(17, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Castaway.Core.Ps2Memory.Write32((ctx), ram, unchecked(ctx->GetU32(29) + (uint)(184)), unchecked(ctx->GetFpuBits(21)));
        // s2 keeps the output pointer from a2, which is written only at the very end.
        ctx->SetU64(18, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
        Castaway.Core.Ps2Memory.Write32((ctx), ram, unchecked(ctx->GetU32(29) + (uint)(176)), unchecked(ctx->GetFpuBits(20)));
        // From here on, f21 is the working x and f20 the working y. Both are callee-saved, so they
        // survive the calls below.
        ctx->SetFpuBits(21, unchecked(ctx->GetFpuBits(12)));
        Castaway.Core.Ps2Memory.Write128((ctx), ram, unchecked(ctx->GetU32(29) + (uint)(160)), unchecked(ctx->GetVec(16)));
        ctx->SetFpuBits(20, unchecked(ctx->GetFpuBits(13)));
        bool b0 = ctx->GetU64(5) == ctx->GetU64(2);
        Castaway.Core.Ps2Memory.Write64((ctx), ram, unchecked(ctx->GetU32(29) + (uint)(112)), unchecked(ctx->GetU64(31)));
        if (b0)
        {
            // Mode 2 maps (x, y) to (-y, x), with x passing through CvtWS and back. Example: x=3,
            // y=5 gives f21=-5, f20=3.
            ctx->SetFpuBits(0, unchecked((uint)Castaway.Core.Ps2Float.CvtWS(unchecked(ctx->F[(int)21]))));
            ctx->SetS32(2, unchecked((int)ctx->GetFpuBits(0)));
            ctx->F[(int)21] = Castaway.Core.Ps2Float.Neg(unchecked(ctx->F[(int)20]));
            ctx->SetFpuBits(20, unchecked(ctx->GetU32(2)));
            ctx->F[(int)20] = Castaway.Core.Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(20)));
        }
        else
        {
            // Signed compare: v0 becomes 1 when a1 < 3, so b1 is true exactly when a1 >= 3.
            ctx->SetU64(2, unchecked((ulong)(unchecked(ctx->GetS64(5) < (long)3) ? 1 : 0)));
            bool b1 = ctx->GetU64(2) == ctx->GetU64(0);
            // v0 = 4 becomes the next comparison constant. Overwriting the compare result is
            // harmless because b1 has already captured it.
            ctx->SetS32(2, unchecked((int)4));
            bool transform;
            if (!b1)
            {
                // For a1 below 3 other than 2: mode 0 leaves the offset untouched, while mode 1
                // and negative modes take the transform path.
                transform = ctx->GetU64(5) != ctx->GetU64(0);
            }
            else
            {
                // The compare against 4 must happen before the next line sets v0 to 6, which the
                // else-if then compares against.
                bool b2 = ctx->GetU64(5) == ctx->GetU64(2);
                ctx->SetS32(2, unchecked((int)6));
                transform = false;
                if (b2)
                {
                    // Mode 4 negates both components, so 3, 5 becomes -3, -5.
                    ctx->F[(int)21] = Castaway.Core.Ps2Float.Neg(unchecked(ctx->F[(int)21]));
                    ctx->F[(int)20] = Castaway.Core.Ps2Float.Neg(unchecked(ctx->F[(int)20]));
                }
                else if (ctx->GetU64(5) == ctx->GetU64(2))
                {
                    // Mode 6 maps (x, y) to (y, -x), with x negated as an integer. Example: 3, 5
                    // gives f21=5, f20=-3.
                    ctx->SetFpuBits(0, unchecked((uint)Castaway.Core.Ps2Float.CvtWS(unchecked(ctx->F[(int)21]))));
                    ctx->SetS32(2, unchecked((int)ctx->GetFpuBits(0)));
                    ctx->SetFpuBits(21, unchecked(ctx->GetFpuBits(20)));
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(0) - ctx->GetS32(2))));
                    ctx->SetFpuBits(20, unchecked(ctx->GetU32(2)));
                    ctx->F[(int)20] = Castaway.Core.Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(20)));
                }
                else
                {
                    // Reached for modes 3, 5 and anything above 6.
                    transform = true;
                }
            }
            if (transform)
            {
                // ra is set to the address that follows the call, so the callee returns here. a0 =
                // sp hands sub_002622F8 the table area at the frame base.
                ctx->SetU64(31, unchecked(1878040ul));
                ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                Castaway.Generated.RecompiledFunctions.sub_002622F8(ctx, ram);
                // s0 = sp+64 survives the next call and is later copied into a1 for sub_00262200.
                ctx->SetS32(16, unchecked((int)(ctx->GetS32(29) + 64)));
                ctx->SetS32(6, unchecked((int)(ctx->GetS32(29) + 100)));
                ctx->SetS32(7, unchecked((int)(ctx->GetS32(29) + 104)));
                // The triple (x, y, 0) is stored at sp+96. a1, a2 and a3 point at its three words
                // when sub_002620E8 runs with a0 = sp+64.
                Castaway.Core.Ps2Memory.Write32((ctx), ram, unchecked(ctx->GetU32(29) + (uint)(96)), unchecked(ctx->GetFpuBits(21)));
                Castaway.Core.Ps2Memory.Write32((ctx), ram, unchecked(ctx->GetU32(29) + (uint)(100)), unchecked(ctx->GetFpuBits(20)));
                ctx->SetS32(5, unchecked((int)(ctx->GetS32(29) + 96)));
                Castaway.Core.Ps2Memory.Write32((ctx), ram, unchecked(ctx->GetU32(29) + (uint)(104)), unchecked(ctx->GetU32(0)));
                ctx->SetU64(31, unchecked(1878076ul));
                ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                Castaway.Generated.RecompiledFunctions.sub_002620E8(ctx, ram);
                ctx->SetFpuBits(0, unchecked(Castaway.Core.Ps2Memory.Read32((ctx), ram, unchecked(ctx->GetU32(29) + (uint)(64)))));
                ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetFpuBits(2, unchecked(Castaway.Core.Ps2Memory.Read32((ctx), ram, unchecked(ctx->GetU32(29) + (uint)(0)))));
                ctx->SetFpuBits(1, unchecked(Castaway.Core.Ps2Memory.Read32((ctx), ram, unchecked(ctx->GetU32(29) + (uint)(4)))));
                ctx->SetFpuBits(7, unchecked(Castaway.Core.Ps2Memory.Read32((ctx), ram, unchecked(ctx->GetU32(29) + (uint)(68)))));
                ctx->F[(int)2] = Castaway.Core.Ps2Float.Mul(unchecked(ctx->F[(int)0]), unchecked(ctx->F[(int)2]));
                ctx->SetFpuBits(3, unchecked(Castaway.Core.Ps2Memory.Read32((ctx), ram, unchecked(ctx->GetU32(29) + (uint)(8)))));
                ctx->F[(int)1] = Castaway.Core.Ps2Float.Mul(unchecked(ctx->F[(int)0]), unchecked(ctx->F[(int)1]));
                ctx->SetFpuBits(8, unchecked(Castaway.Core.Ps2Memory.Read32((ctx), ram, unchecked(ctx->GetU32(29) + (uint)(16)))));
                ctx->SetFpuBits(5, unchecked(Castaway.Core.Ps2Memory.Read32((ctx), ram, unchecked(ctx->GetU32(29) + (uint)(20)))));
                ctx->F[(int)0] = Castaway.Core.Ps2Float.Mul(unchecked(ctx->F[(int)0]), unchecked(ctx->F[(int)3]));
                ctx->SetFpuBits(9, unchecked(Castaway.Core.Ps2Memory.Read32((ctx), ram, unchecked(ctx->GetU32(29) + (uint)(24)))));
                ctx->F[(int)8] = Castaway.Core.Ps2Float.Mul(unchecked(ctx->F[(int)7]), unchecked(ctx->F[(int)8]));
                ctx->F[(int)5] = Castaway.Core.Ps2Float.Mul(unchecked(ctx->F[(int)7]), unchecked(ctx->F[(int)5]));
                ctx->SetFpuBits(4, unchecked(Castaway.Core.Ps2Memory.Read32((ctx), ram, unchecked(ctx->GetU32(29) + (uint)(72)))));
                ctx->F[(int)7] = Castaway.Core.Ps2Float.Mul(unchecked(ctx->F[(int)7]), unchecked(ctx->F[(int)9]));
                ctx->SetFpuBits(6, unchecked(Castaway.Core.Ps2Memory.Read32((ctx), ram, unchecked(ctx->GetU32(29) + (uint)(32)))));
                ctx->SetFpuBits(3, unchecked(Castaway.Core.Ps2Memory.Read32((ctx), ram, unchecked(ctx->GetU32(29) + (uint)(40)))));
                ctx->F[(int)2] = Castaway.Core.Ps2Float.Add(unchecked(ctx->F[(int)2]), unchecked(ctx->F[(int)8]));
                ctx->SetFpuBits(9, unchecked(Castaway.Core.Ps2Memory.Read32((ctx), ram, unchecked(ctx->GetU32(29) + (uint)(36)))));
                ctx->F[(int)6] = Castaway.Core.Ps2Float.Mul(unchecked(ctx->F[(int)4]), unchecked(ctx->F[(int)6]));
                ctx->F[(int)3] = Castaway.Core.Ps2Float.Mul(unchecked(ctx->F[(int)4]), unchecked(ctx->F[(int)3]));
                ctx->SetFpuBits(8, unchecked(Castaway.Core.Ps2Memory.Read32((ctx), ram, unchecked(ctx->GetU32(29) + (uint)(48)))));
                ctx->F[(int)1] = Castaway.Core.Ps2Float.Add(unchecked(ctx->F[(int)1]), unchecked(ctx->F[(int)5]));
                ctx->F[(int)0] = Castaway.Core.Ps2Float.Add(unchecked(ctx->F[(int)0]), unchecked(ctx->F[(int)7]));
                ctx->SetFpuBits(5, unchecked(Castaway.Core.Ps2Memory.Read32((ctx), ram, unchecked(ctx->GetU32(29) + (uint)(56)))));
                ctx->F[(int)4] = Castaway.Core.Ps2Float.Mul(unchecked(ctx->F[(int)4]), unchecked(ctx->F[(int)9]));
                ctx->SetFpuBits(7, unchecked(Castaway.Core.Ps2Memory.Read32((ctx), ram, unchecked(ctx->GetU32(29) + (uint)(52)))));
                ctx->F[(int)2] = Castaway.Core.Ps2Float.Add(unchecked(ctx->F[(int)2]), unchecked(ctx->F[(int)6]));
                ctx->F[(int)0] = Castaway.Core.Ps2Float.Add(unchecked(ctx->F[(int)0]), unchecked(ctx->F[(int)3]));
                ctx->F[(int)1] = Castaway.Core.Ps2Float.Add(unchecked(ctx->F[(int)1]), unchecked(ctx->F[(int)4]));
                ctx->F[(int)2] = Castaway.Core.Ps2Float.Add(unchecked(ctx->F[(int)2]), unchecked(ctx->F[(int)8]));
                ctx->F[(int)0] = Castaway.Core.Ps2Float.Add(unchecked(ctx->F[(int)0]), unchecked(ctx->F[(int)5]));
                ctx->F[(int)1] = Castaway.Core.Ps2Float.Add(unchecked(ctx->F[(int)1]), unchecked(ctx->F[(int)7]));
                // The products are stored as x at 80, y at 84 and z at 88.
                Castaway.Core.Ps2Memory.Write32((ctx), ram, unchecked(ctx->GetU32(29) + (uint)(80)), unchecked(ctx->GetFpuBits(2)));
                Castaway.Core.Ps2Memory.Write32((ctx), ram, unchecked(ctx->GetU32(29) + (uint)(88)), unchecked(ctx->GetFpuBits(0)));
                Castaway.Core.Ps2Memory.Write32((ctx), ram, unchecked(ctx->GetU32(29) + (uint)(84)), unchecked(ctx->GetFpuBits(1)));
                // The Left/Right pair reads the 8 bytes at sp+80 into v0 whatever their alignment.
                // Together with the word at 88 in v1, this copies the 12-byte result over the
                // vector at 64.
                Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, (ram), 2, unchecked(ctx->GetU32(29) + (uint)(87)));
                Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, (ram), 2, unchecked(ctx->GetU32(29) + (uint)(80)));
                ctx->SetS32(3, unchecked((int)Castaway.Core.Ps2Memory.Read32((ctx), ram, unchecked(ctx->GetU32(29) + (uint)(88)))));
                Castaway.Core.Ps2Memory.StoreDoubleLeft((ctx), (ram), 2, unchecked(ctx->GetU32(29) + (uint)(71)));
                Castaway.Core.Ps2Memory.StoreDoubleRight((ctx), (ram), 2, unchecked(ctx->GetU32(29) + (uint)(64)));
                Castaway.Core.Ps2Memory.Write32((ctx), ram, unchecked(ctx->GetU32(29) + (uint)(72)), unchecked(ctx->GetU32(3)));
                ctx->SetU64(31, unchecked(1878256ul));
                ctx->SetS32(4, unchecked((int)(ctx->GetS32(29) + 80)));
                Castaway.Generated.RecompiledFunctions.sub_00262200(ctx, ram);
                // After the call, the words at 80 and 84 are read as signed integers and converted
                // to float, replacing x and y.
                ctx->SetFpuBits(21, unchecked(Castaway.Core.Ps2Memory.Read32((ctx), ram, unchecked(ctx->GetU32(29) + (uint)(80)))));
                ctx->F[(int)21] = Castaway.Core.Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(21)));
                ctx->SetFpuBits(20, unchecked(Castaway.Core.Ps2Memory.Read32((ctx), ram, unchecked(ctx->GetU32(29) + (uint)(84)))));
                ctx->F[(int)20] = Castaway.Core.Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(20)));
            }
        }
        ctx->SetFpuBits(0, unchecked(Castaway.Core.Ps2Memory.Read32((ctx), ram, unchecked(ctx->GetU32(17) + (uint)(4)))));
        ctx->F[(int)0] = Castaway.Core.Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(0)));
        ctx->SetVec(16, unchecked(Castaway.Core.Ps2Memory.Read128((ctx), ram, unchecked(ctx->GetU32(29) + (uint)(160)))));
        ctx->SetFpuBits(1, unchecked(Castaway.Core.Ps2Memory.Read32((ctx), ram, unchecked(ctx->GetU32(17) + (uint)(0)))));
        ctx->F[(int)1] = Castaway.Core.Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(1)));
        ctx->SetU64(31, unchecked(Castaway.Core.Ps2Memory.Read64((ctx), ram, unchecked(ctx->GetU32(29) + (uint)(112)))));
        ctx->SetVec(17, unchecked(Castaway.Core.Ps2Memory.Read128((ctx), ram, unchecked(ctx->GetU32(29) + (uint)(144)))));
        // Each base component is added to the working offset. Example: base (10, 20) in mode 4
        // with offset 3, 5 gives 7, 15.
        ctx->F[(int)20] = Castaway.Core.Ps2Float.Add(unchecked(ctx->F[(int)20]), unchecked(ctx->F[(int)0]));
        ctx->F[(int)21] = Castaway.Core.Ps2Float.Add(unchecked(ctx->F[(int)21]), unchecked(ctx->F[(int)1]));
        ctx->SetFpuBits(0, unchecked((uint)Castaway.Core.Ps2Float.CvtWS(unchecked(ctx->F[(int)20]))));
        Castaway.Core.Ps2Memory.Write32((ctx), ram, unchecked(ctx->GetU32(18) + (uint)(4)), unchecked(ctx->GetFpuBits(0)));
        ctx->SetFpuBits(0, unchecked((uint)Castaway.Core.Ps2Float.CvtWS(unchecked(ctx->F[(int)21]))));
        Castaway.Core.Ps2Memory.Write32((ctx), ram, unchecked(ctx->GetU32(18) + (uint)(0)), unchecked(ctx->GetFpuBits(0)));
        ctx->SetFpuBits(20, unchecked(Castaway.Core.Ps2Memory.Read32((ctx), ram, unchecked(ctx->GetU32(29) + (uint)(176)))));
        ctx->SetVec(18, unchecked(Castaway.Core.Ps2Memory.Read128((ctx), ram, unchecked(ctx->GetU32(29) + (uint)(128)))));
        ctx->SetFpuBits(21, unchecked(Castaway.Core.Ps2Memory.Read32((ctx), ram, unchecked(ctx->GetU32(29) + (uint)(184)))));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 192)));
        Castaway.Core.RuntimeDispatcher.OnReturn((ctx), unchecked(ctx->GetU32(31))); return;
    }
}

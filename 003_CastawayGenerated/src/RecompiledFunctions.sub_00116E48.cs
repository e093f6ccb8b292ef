/*
 * Computes a float result in F[0] for the object whose address arrives in register 4, working on
 * MIPS-style registers in ctx and guest memory in ram. The word at offset 196 picks the path. For
 * values 2 and 3, the code either scales a value left by sub_003F3608 and adds it to the float at
 * 204, or clears bit 4 of the flags at 1708 and returns the float at 204. For other values, it
 * either returns the float at 200 or blends the floats at 200 and 204 as angles and wraps the
 * blend into [-pi, pi]. Register 16 and the return address live in a 32-byte stack frame for the
 * whole call.
 */
#nullable disable warnings
#pragma warning disable CS0219, CS0164
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // sub_00116E48 @ 0x00116E48
    public static unsafe void sub_00116E48(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this entry address, the whole body is skipped and
        // no frame is pushed.
        if (RuntimeDispatcher.CheckEntry(0x00116E48u, ctx, ram)) return;

        // Opens a 32-byte frame: all 128 bits of register 16 go to sp+16 and the return address to
        // sp, and both are reloaded before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 16 keeps the object address from register 4 for the rest of the call; register
        // 0 reads as zero, so the add is a copy.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u));
        ctx->SetS32(2, ctx->GetS32(2) + -2);
        // Subtracting 2 and then comparing unsigned lets only a word of 2 or 3 yield 1; a word of
        // 1 becomes -1, whose unsigned form is huge and fails the test.
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 2ul ? 1 : 0));
        // c is true for every other value, which sends control to the angle path at 67.
        bool c = ctx->GetU64(2) == ctx->GetU64(0);
        // -1 is loaded for the comparison at 29, where it marks an absent index.
        ctx->SetS32(3, -1);
        if (!c) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
            ctx->SetS32(5, ctx->GetS32(2) + 924);
            // The word at +8 of the block 924 bytes past the pointer from offset 148 acts as an
            // index; an index of -1 skips the lookup and gives flags of 0.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
            bool d = ctx->GetU64(6) == ctx->GetU64(3);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            if (!d) {
                ctx->SetS32(2, 208);
                // Indexes an array of 208-byte records whose base is the word at +76, then reads
                // that record's flags at +56; index 3, for example, reads base + 624 + 56.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 76u));
                // mult
                { long prod = (long)ctx->GetS32(6) * (long)ctx->GetS32(2);
                  ctx->LO = (ulong)(int)prod; ctx->HI = (ulong)(int)(prod >> 32); ctx->SetS32(2, (int)prod); }
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56u));
            } else {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // Only bits 2 and 3 (mask 12) decide between calling sub_003F3608 and the
            // flag-clearing path.
            ctx->SetU64(2, ctx->GetU64(2) & 12ul);
            bool f = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, ctx->GetS32(4) + 924);
            if (!f) {
                // Register 31 gets the guest return address as a jal would set it; register 4
                // holds the block address (pointer + 924) and register 5 holds 12 as arguments.
                ctx->SetU64(31, 0x00116EB0ul);
                ctx->SetS32(5, 12);
                sub_003F3608(ctx, ram);  // jal @ 0x003f3608
                // Builds the float bits 0x3D088888, about 0.0333, which scale the F[0] left by the
                // call; the result is the float at 204 plus the float at 208 times that product.
                ctx->SetS32(1, 1023934464);
                ctx->SetU64(1, ctx->GetU64(1) | 34952ul);
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 208u));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 204u));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                ctx->F[0] = Ps2Float.Add(ctx->F[3], ctx->F[1]);
            } else {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
                // -65536 | 0xFFEF forms the mask 0xFFFFFFEF, so the store clears only bit 4 of the
                // word at 1708, while F[0] returns the float at 204 unchanged.
                ctx->SetS32(2, -65536);
                ctx->SetU64(2, ctx->GetU64(2) | 65519ul);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 204u));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708u, (uint)ctx->GetU64(3));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        } else {
            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(16) + 1704u));
            // The shifts build a 64-bit mask with bits 34 and 60 set; against the doubleword at
            // 1704 these are bits 2 and 28 of the word at 1708, so either bit enables the blend.
            ctx->SetU64(3, ctx->GetU64(0) | 32768ul);
            ctx->SetU64(3, ctx->GetU64(3) << 26);
            ctx->SetU64(3, ctx->GetU64(3) | 32768ul);
            ctx->SetU64(3, ctx->GetU64(3) << 19);
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
            bool i = ctx->GetU64(2) == ctx->GetU64(0);
            // 0x10000000 is bit 28 of the word at 1708, tested again at 78 to choose where the
            // blend factor t in F[3] comes from.
            ctx->SetS32(3, 268435456);
            if (!i) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
                // t starts at 0.0, so unless a branch below replaces it, the blend yields F[4]
                // itself.
                ctx->SetFpuBits(3, ctx->GetU32(0));
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                bool j = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 204u));
                if (!j) {
                    // With bit 28 set, a nonzero pointer p at 1720 whose flags at +56 have bit 2
                    // or 3 set supplies both an offset and t; otherwise t stays 0.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1720u));
                    bool g = ctx->GetU64(3) == ctx->GetU64(0);
                    if (!g) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 56u));
                        ctx->SetU64(2, ctx->GetU64(2) & 12ul);
                        bool h = ctx->GetU64(2) == ctx->GetU64(0);
                        if (!h) {
                            // F[4] grows by float208 * p[80] / p[0], and t becomes 1.0 - p[96];
                            // 0x3F800000 is 1.0f.
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 80u));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 208u));
                            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 96u));
                            ctx->SetS32(1, 1065353216);
                            ctx->SetFpuBits(1, ctx->GetU32(1));
                            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[3]);
                            ctx->F[3] = Ps2Float.Sub(ctx->F[1], ctx->F[2]);
                            ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[0]);
                        }
                    }
                } else {
                    // With bit 28 clear, t is the float at 444.
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 444u));
                }
                // F[2] is the target from offset 200 and 0x40490FDB is pi; when |F[4] - F[2]| is
                // at most pi, the plain blend F[4]*(1 - t) + F[2]*t is used.
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200u));
                ctx->SetS32(1, 1078525952);
                ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->F[0] = Ps2Float.Sub(ctx->F[4], ctx->F[2]);
                ctx->F[0] = Ps2Float.Abs(ctx->F[0]);
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                if (!ctx->Cop1Condition) {
                    ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                } else {
                    // Otherwise the target shifts by -2pi (0xC0C90FDB) when F[4] is negative and
                    // by +2pi (0x40C90FDB) otherwise, so the blend goes the short way round. For
                    // F[4] = 3, F[2] = -2.5 and t = 0.5, the result is 3.783*0.5 + 1.5 = 3.392,
                    // which the wrap below turns into -2.892.
                    ctx->SetFpuBits(0, ctx->GetU32(0));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[4], ctx->F[0]);
                    if (ctx->Cop1Condition) {
                        ctx->SetS32(1, 1065353216);
                        ctx->SetFpuBits(1, ctx->GetU32(1));
                        ctx->SetS32(1, -1060569088);
                        ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
                    } else {
                        ctx->SetS32(1, 1065353216);
                        ctx->SetFpuBits(1, ctx->GetU32(1));
                        ctx->SetS32(1, 1086914560);
                        ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
                    }
                    ctx->F[0] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                    ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[1]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                }
                // 0xC0490FDB is -pi; while F[0] is below it, 2pi is added, so F[0] ends at or
                // above -pi.
                ctx->SetS32(1, -1068957696);
                ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                if (ctx->Cop1Condition) {
                    ctx->SetS32(1, 1086914560);
                    ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
                    ctx->SetFpuBits(2, ctx->GetU32(1));
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                    while (true) {
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                        if (!ctx->Cop1Condition)
                            break;
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                    }
                }
                // While F[0] exceeds pi, 2pi is subtracted; together the two loops leave F[0]
                // within [-pi, pi].
                ctx->SetS32(1, 1078525952);
                ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                bool n = !ctx->Cop1Condition;
                // Register 16 is reloaded before the branch because both outcomes fall through to
                // the epilogue.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
                if (!n) {
                    ctx->SetS32(1, 1086914560);
                    ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
                    ctx->SetFpuBits(2, ctx->GetU32(1));
                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
                    while (true) {
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                        if (!ctx->Cop1Condition)
                            break;
                        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
                    }
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
                }
            } else {
                // With neither bit 2 nor bit 28 set, the result is simply the float at 200.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200u));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            }
        }
        // Reloads the saved return address and pops the frame before handing control to the
        // dispatcher.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr $31
    }

}

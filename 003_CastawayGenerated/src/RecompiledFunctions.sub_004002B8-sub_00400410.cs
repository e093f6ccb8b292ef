/*
 * Two routines that run on emulated MIPS state: registers live in CpuContext, where 29 serves as
 * the stack pointer, 31 as the return address, 0 as a zero source and 4–6 as inputs, and every
 * memory access goes through Ps2Memory on the ram buffer. sub_004002B8 fills a record at register
 * 4 from the 12-byte values that registers 5 and 6 point to, plus two words read from fixed
 * addresses, and zeroes the rest. sub_00400410 copies two 12-byte float triples from register 5's
 * address onto the stack, combines their first two floats pairwise according to a selector in
 * register 6, and writes both triples to register 4's address. Both routines first let
 * RuntimeDispatcher.CheckEntry skip the body, lower and restore the stack pointer by the same
 * amount, leave register 4's value in register 2, and finish by passing register 31 to
 * RuntimeDispatcher.OnReturn.
 */
#nullable disable
#pragma warning disable CS0649, CS0169, CS8981, IDE1006, IDE0060, IDE0059, CS0162
using System.Buffers.Binary;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Produces an 84-byte record at register 4. Offsets 0–11 copy register 5's 12 bytes and 12–23
    /// copy register 6's. Offsets 24–35 hold three copies of the word at 5242880+1792, and 36–47
    /// three copies of the word at 5242880+1796. Offsets 48–79 are zero and offset 80 holds
    /// 5245280.
    /// </summary>
    public static void sub_004002B8(CpuContext* ctx, byte* ram)
    {
        // 4195000 is this routine's own address, 0x004002B8, in decimal; when CheckEntry returns
        // true nothing below runs, including the stack adjustment.
        if (RuntimeDispatcher.CheckEntry(4195000u, ctx, ram)) return;
        // 48 bytes of scratch: a zero triple at sp+0..11, another at sp+16..27, and a constant
        // triple at sp+32..43.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        // Register 2 is built in two steps, 5242880 and then plus 2400, giving the 5245280 stored
        // at record offset 80.
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(29)+ 8u,ctx->GetU32(0));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 2400));
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(29)+ 4u,ctx->GetU32(0));
        // Register 7 becomes zero by adding register 0 to itself; it is the loop counter below.
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(29),ctx->GetU32(0));
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(4)+ 80u,ctx->GetU32(2));
        // Left at +7 and right at +0 together move the 8 bytes starting at the base address
        // whatever its alignment; the extra word at +8 makes 12 bytes. Every 12-byte copy here
        // uses this pattern, reading through registers 2/3, 9/10, 10/11 or 5/6.
        Ps2Memory.LoadDoubleLeft(ctx,ram,2,ctx->GetU32(29)+ 7u);
        Ps2Memory.LoadDoubleRight(ctx,ram,2,ctx->GetU32(29));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(29)+ 8u));
        Ps2Memory.StoreDoubleLeft(ctx,ram,2,ctx->GetU32(4)+ 19u);
        Ps2Memory.StoreDoubleRight(ctx,ram,2,ctx->GetU32(4)+ 12u);
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(4)+ 20u,ctx->GetU32(3));
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(29)+ 24u,ctx->GetU32(0));
        // Register 8 points at the stack triple that receives the constants later, and register 3
        // is the loop cursor starting at record offset 56.
        ctx->SetS32(8, (int)(ctx->GetS32(29) + 32));
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(29)+ 20u,ctx->GetU32(0));
        ctx->SetS32(3, (int)(ctx->GetS32(4) + 56));
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(29)+ 16u,ctx->GetU32(0));
        // Record bytes 12–23, just zeroed, are copied to 0–11; the copy from register 5 further
        // down replaces them.
        Ps2Memory.LoadDoubleLeft(ctx,ram,10,ctx->GetU32(4)+ 19u);
        Ps2Memory.LoadDoubleRight(ctx,ram,10,ctx->GetU32(4)+ 12u);
        ctx->SetS32(11, (int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(4)+ 20u));
        Ps2Memory.StoreDoubleLeft(ctx,ram,10,ctx->GetU32(4)+ 7u);
        Ps2Memory.StoreDoubleRight(ctx,ram,10,ctx->GetU32(4));
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(4)+ 8u,ctx->GetU32(11));
        // The zero triple at sp+16 goes to record 36–47, and that is then copied to 24–35; both
        // ranges are filled with constants later.
        Ps2Memory.LoadDoubleLeft(ctx,ram,10,ctx->GetU32(29)+ 23u);
        Ps2Memory.LoadDoubleRight(ctx,ram,10,ctx->GetU32(29)+ 16u);
        ctx->SetS32(11, (int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(29)+ 24u));
        Ps2Memory.StoreDoubleLeft(ctx,ram,10,ctx->GetU32(4)+ 43u);
        Ps2Memory.StoreDoubleRight(ctx,ram,10,ctx->GetU32(4)+ 36u);
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(4)+ 44u,ctx->GetU32(11));
        Ps2Memory.LoadDoubleLeft(ctx,ram,10,ctx->GetU32(4)+ 43u);
        Ps2Memory.LoadDoubleRight(ctx,ram,10,ctx->GetU32(4)+ 36u);
        ctx->SetS32(11, (int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(4)+ 44u));
        Ps2Memory.StoreDoubleLeft(ctx,ram,10,ctx->GetU32(4)+ 31u);
        Ps2Memory.StoreDoubleRight(ctx,ram,10,ctx->GetU32(4)+ 24u);
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(4)+ 32u,ctx->GetU32(11));
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(4)+ 48u,ctx->GetU32(0));
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(4)+ 52u,ctx->GetU32(0));
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(4)+ 72u,ctx->GetU32(0));
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(4)+ 76u,ctx->GetU32(0));
        // Register 7 starts at 0, so the body runs exactly four times, zeroing offsets 56, 60, 64
        // and 68. After the fourth pass register 7 is 4, the unsigned test 4 < 4 gives 0, and the
        // loop exits.
        do
        {
            Ps2Memory.Write32(ctx,ram,ctx->GetU32(3),ctx->GetU32(0));
            ctx->SetS32(7, (int)(ctx->GetS32(7) + 1));
            ctx->SetU64(2, ctx->GetU64(7) < 4ul ? 1ul : 0ul);
            ctx->SetS32(3, (int)(ctx->GetS32(3) + 4));
        } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
        // Register 2 is reset to 5242880, the base for the constant read at +1792.
        ctx->SetS32(2, 5242880);
        // Copies register 5's 12 bytes into record 0–11; the third word is stored a few steps
        // later, after the FPU load.
        Ps2Memory.LoadDoubleLeft(ctx,ram,10,ctx->GetU32(5)+ 7u);
        Ps2Memory.LoadDoubleRight(ctx,ram,10,ctx->GetU32(5));
        ctx->SetS32(11, (int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(5)+ 8u));
        Ps2Memory.StoreDoubleLeft(ctx,ram,10,ctx->GetU32(4)+ 7u);
        Ps2Memory.StoreDoubleRight(ctx,ram,10,ctx->GetU32(4));
        // The word is moved as raw bits into FPU register 0; no float conversion happens on the
        // way to memory.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx,ram,ctx->GetU32(2)+ 1792u));
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(4)+ 8u,ctx->GetU32(11));
        // Register 2 now holds the record address, which serves as the return value.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        // Through register 8, the first constant goes to sp+40, sp+36 and sp+32, forming a triple
        // of three equal words.
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(8)+ 8u,ctx->GetFpuBits(0));
        ctx->SetS32(3, 5242880);
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(8)+ 4u,ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(29)+ 32u,ctx->GetFpuBits(0));
        // The second constant replaces FPU register 0 only after all three stack copies of the
        // first have been written.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx,ram,ctx->GetU32(3)+ 1796u));
        // Copies register 6's 12 bytes into record 12–23. This must happen before registers 5 and
        // 6 are reused as temporaries in the next copy.
        Ps2Memory.LoadDoubleLeft(ctx,ram,9,ctx->GetU32(6)+ 7u);
        Ps2Memory.LoadDoubleRight(ctx,ram,9,ctx->GetU32(6));
        ctx->SetS32(10, (int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(6)+ 8u));
        Ps2Memory.StoreDoubleLeft(ctx,ram,9,ctx->GetU32(4)+ 19u);
        Ps2Memory.StoreDoubleRight(ctx,ram,9,ctx->GetU32(4)+ 12u);
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(4)+ 20u,ctx->GetU32(10));
        // Moves the first constant triple from the stack into record 24–35, using registers 5 and
        // 6, which no longer hold the inputs.
        Ps2Memory.LoadDoubleLeft(ctx,ram,5,ctx->GetU32(29)+ 39u);
        Ps2Memory.LoadDoubleRight(ctx,ram,5,ctx->GetU32(29)+ 32u);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(29)+ 40u));
        Ps2Memory.StoreDoubleLeft(ctx,ram,5,ctx->GetU32(4)+ 31u);
        Ps2Memory.StoreDoubleRight(ctx,ram,5,ctx->GetU32(4)+ 24u);
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(4)+ 32u,ctx->GetU32(6));
        // The same stack triple is overwritten with the second constant and copied into record
        // 36–47.
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(8)+ 4u,ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(8)+ 8u,ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(29)+ 32u,ctx->GetFpuBits(0));
        Ps2Memory.LoadDoubleLeft(ctx,ram,10,ctx->GetU32(29)+ 39u);
        Ps2Memory.LoadDoubleRight(ctx,ram,10,ctx->GetU32(29)+ 32u);
        ctx->SetS32(11, (int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(29)+ 40u));
        Ps2Memory.StoreDoubleLeft(ctx,ram,10,ctx->GetU32(4)+ 43u);
        Ps2Memory.StoreDoubleRight(ctx,ram,10,ctx->GetU32(4)+ 36u);
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(4)+ 44u,ctx->GetU32(11));
        // Releases the 48 bytes; register 2 still holds the record address.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// The selector in register 6 decides which words change, with A at sp+0 and B at sp+16, K the
    /// constant factor and each result a sum times K. For 0: B0 = (A0+B0)·K and A1 = (A1+B1)·K. For
    /// 1: A0 and A1 get those values. For 2: A0 and B1 get them. For 3: B0 and B1 get them. For any
    /// other value, including negatives, nothing changes.
    /// </summary>
    public static void sub_00400410(CpuContext* ctx, byte* ram)
    {
        // 4195344 is this routine's address, 0x00400410; a true result skips everything.
        if (RuntimeDispatcher.CheckEntry(4195344u, ctx, ram)) return;
        // 64 bytes: triple A at sp+0..11, triple B at sp+16..27, and staging copies of both at
        // sp+32..55.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
        // Copies the first 12 bytes at register 5 into A.
        Ps2Memory.LoadDoubleLeft(ctx,ram,2,ctx->GetU32(5)+ 7u);
        Ps2Memory.LoadDoubleRight(ctx,ram,2,ctx->GetU32(5));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(5)+ 8u));
        Ps2Memory.StoreDoubleLeft(ctx,ram,2,ctx->GetU32(29)+ 7u);
        Ps2Memory.StoreDoubleRight(ctx,ram,2,ctx->GetU32(29));
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(29)+ 8u,ctx->GetU32(3));
        // 1 is the value the first selector test compares against.
        ctx->SetS32(2, 1);
        // Copies the next 12 bytes, register 5 + 12..23, into B.
        Ps2Memory.LoadDoubleLeft(ctx,ram,9,ctx->GetU32(5)+ 19u);
        Ps2Memory.LoadDoubleRight(ctx,ram,9,ctx->GetU32(5)+ 12u);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(5)+ 20u));
        Ps2Memory.StoreDoubleLeft(ctx,ram,9,ctx->GetU32(29)+ 23u);
        Ps2Memory.StoreDoubleRight(ctx,ram,9,ctx->GetU32(29)+ 16u);
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(29)+ 24u,ctx->GetU32(3));
        {
             // The equality test is taken before register 2 is overwritten by the signed
             // comparison on the next line; the comparisons are full 64-bit.
             bool cond = ctx->GetU64(6) == ctx->GetU64(2);
            // The comparison is signed, so negative selectors count as less than 2 and reach the
            // paths for 0 and 1.
            ctx->SetU64(2, ctx->GetS64(6) < 2L ? 1ul : 0ul);
            if (!cond)
            {
                 // True when the selector is 2 or more. Register 2 becomes 2 only after this test,
                 // ready for the next one.
                 bool cond_1 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 2);
                if (!cond_1)
                {
                     // At this point the selector is below 2 and is not 1. Only 0 changes
                     // anything; a negative value loads FPU register 1 and falls through.
                     bool cond_2 = ctx->GetU64(6) == ctx->GetU64(0);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx,ram,ctx->GetU32(29)+ 4u));
                    if (cond_2)
                    {
                        // Worked case for selector 0 with A = (2, 4, …) and B = (6, 8, …): sp+4
                        // becomes 12·K and sp+16 becomes 8·K, while A0 and B1 stay 2 and 8.
                        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx,ram,ctx->GetU32(29)+ 16u));
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx,ram,ctx->GetU32(29)+ 20u));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx,ram,ctx->GetU32(29)));
                        float f1 = ctx->F[1];
                        float f2 = ctx->F[2];
                        float f3 = Ps2Float.Add(f1, f2);
                        ctx->F[1] = f3;
                        // The factor comes from integer bits 1056964608, passed through register 1
                        // into FPU register 3; every branch loads the same bits.
                        ctx->SetS32(1, 1056964608);
                        ctx->SetFpuBits(3, ctx->GetU32(1));
                        float f0 = ctx->F[0];
                        float f4 = ctx->F[4];
                        float f5 = Ps2Float.Add(f0, f4);
                        ctx->F[0] = f5;
                        float f11 = ctx->F[1];
                        float f13 = ctx->F[3];
                        float f15 = Ps2Float.Mul(f11, f13);
                        ctx->F[1] = f15;
                        float f01 = ctx->F[0];
                        float f31 = ctx->F[3];
                        float f51 = Ps2Float.Mul(f01, f31);
                        ctx->F[0] = f51;
                        Ps2Memory.Write32(ctx,ram,ctx->GetU32(29)+ 4u,ctx->GetFpuBits(1));
                        Ps2Memory.Write32(ctx,ram,ctx->GetU32(29)+ 16u,ctx->GetFpuBits(0));
                    }
                }
                else
                {
                     // The selector is compared with 2 while register 2 still holds 2; it becomes
                     // 3 afterwards for the last test.
                     bool cond_3 = ctx->GetU64(6) == ctx->GetU64(2);
                    ctx->SetS32(2, 3);
                    if (cond_3)
                    {
                        // Selector 2: A0 at sp+0 gets (A0+B0)·K and B1 at sp+20 gets (A1+B1)·K.
                        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx,ram,ctx->GetU32(29)+ 20u));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx,ram,ctx->GetU32(29)));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx,ram,ctx->GetU32(29)+ 4u));
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx,ram,ctx->GetU32(29)+ 16u));
                        float f = ctx->F[0];
                        float f41 = ctx->F[4];
                        float f51 = Ps2Float.Add(f, f41);
                        ctx->F[0] = f51;
                        ctx->SetS32(1, 1056964608);
                        ctx->SetFpuBits(2, ctx->GetU32(1));
                        float f1 = ctx->F[1];
                        float f31 = ctx->F[3];
                        float f52 = Ps2Float.Add(f1, f31);
                        ctx->F[1] = f52;
                        float f03 = ctx->F[0];
                        float f2 = ctx->F[2];
                        float f5 = Ps2Float.Mul(f03, f2);
                        ctx->F[0] = f5;
                        float f11 = ctx->F[1];
                        float f21 = ctx->F[2];
                        float f53 = Ps2Float.Mul(f11, f21);
                        ctx->F[1] = f53;
                        Ps2Memory.Write32(ctx,ram,ctx->GetU32(29)+ 20u,ctx->GetFpuBits(0));
                        Ps2Memory.Write32(ctx,ram,ctx->GetU32(29),ctx->GetFpuBits(1));
                    }
                    else
                    {
                         // Selector 3 is the last case handled; values above 3 leave A and B
                         // untouched.
                         bool cond_4 = ctx->GetU64(6) == ctx->GetU64(2);
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx,ram,ctx->GetU32(29)+ 20u));
                        if (cond_4)
                        {
                            // Selector 3: both results land in B, at sp+16 and sp+20, while A
                            // keeps its values.
                            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx,ram,ctx->GetU32(29)+ 16u));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx,ram,ctx->GetU32(29)+ 4u));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx,ram,ctx->GetU32(29)));
                            float f02 = ctx->F[0];
                            float f32 = ctx->F[3];
                            float f5 = Ps2Float.Add(f02, f32);
                            ctx->F[0] = f5;
                            ctx->SetS32(1, 1056964608);
                            ctx->SetFpuBits(2, ctx->GetU32(1));
                            float f12 = ctx->F[1];
                            float f41 = ctx->F[4];
                            float f51 = Ps2Float.Add(f12, f41);
                            ctx->F[1] = f51;
                            float f03 = ctx->F[0];
                            float f2 = ctx->F[2];
                            float f52 = Ps2Float.Mul(f03, f2);
                            ctx->F[0] = f52;
                            float f13 = ctx->F[1];
                            float f23 = ctx->F[2];
                            float f53 = Ps2Float.Mul(f13, f23);
                            ctx->F[1] = f53;
                            Ps2Memory.Write32(ctx,ram,ctx->GetU32(29)+ 20u,ctx->GetFpuBits(0));
                            Ps2Memory.Write32(ctx,ram,ctx->GetU32(29)+ 16u,ctx->GetFpuBits(1));
                        }
                    }
                }
            }
            else
            {
                // Selector 1: both results land in A, at sp+0 and sp+4, while B keeps its values.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx,ram,ctx->GetU32(29)+ 4u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx,ram,ctx->GetU32(29)));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx,ram,ctx->GetU32(29)+ 20u));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx,ram,ctx->GetU32(29)+ 16u));
                float f02 = ctx->F[0];
                float f22 = ctx->F[2];
                float f52 = Ps2Float.Add(f02, f22);
                ctx->F[0] = f52;
                ctx->SetS32(1, 1056964608);
                ctx->SetFpuBits(3, ctx->GetU32(1));
                float f12 = ctx->F[1];
                float f42 = ctx->F[4];
                float f32 = Ps2Float.Add(f12, f42);
                ctx->F[1] = f32;
                float f03 = ctx->F[0];
                float f33 = ctx->F[3];
                float f53 = Ps2Float.Mul(f03, f33);
                ctx->F[0] = f53;
                float f14 = ctx->F[1];
                float f34 = ctx->F[3];
                float f54 = Ps2Float.Mul(f14, f34);
                ctx->F[1] = f54;
                Ps2Memory.Write32(ctx,ram,ctx->GetU32(29)+ 4u,ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx,ram,ctx->GetU32(29),ctx->GetFpuBits(1));
            }
            // Every path reaches here. A and B are staged at sp+32 and sp+44 and then written to
            // register 4's address, A at 0–11 and B at 12–23. The third word of each triple passes
            // through unchanged.
            Ps2Memory.LoadDoubleLeft(ctx,ram,9,ctx->GetU32(29)+ 7u);
            Ps2Memory.LoadDoubleRight(ctx,ram,9,ctx->GetU32(29));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(29)+ 8u));
            Ps2Memory.StoreDoubleLeft(ctx,ram,9,ctx->GetU32(29)+ 39u);
            Ps2Memory.StoreDoubleRight(ctx,ram,9,ctx->GetU32(29)+ 32u);
            Ps2Memory.Write32(ctx,ram,ctx->GetU32(29)+ 40u,ctx->GetU32(2));
            Ps2Memory.LoadDoubleLeft(ctx,ram,6,ctx->GetU32(29)+ 23u);
            Ps2Memory.LoadDoubleRight(ctx,ram,6,ctx->GetU32(29)+ 16u);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(29)+ 24u));
            Ps2Memory.StoreDoubleLeft(ctx,ram,6,ctx->GetU32(29)+ 51u);
            Ps2Memory.StoreDoubleRight(ctx,ram,6,ctx->GetU32(29)+ 44u);
            Ps2Memory.Write32(ctx,ram,ctx->GetU32(29)+ 52u,ctx->GetU32(7));
            // Register 2 receives register 4's address as the return value.
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.LoadDoubleLeft(ctx,ram,3,ctx->GetU32(29)+ 39u);
            Ps2Memory.LoadDoubleRight(ctx,ram,3,ctx->GetU32(29)+ 32u);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(29)+ 40u));
            Ps2Memory.StoreDoubleLeft(ctx,ram,3,ctx->GetU32(4)+ 7u);
            Ps2Memory.StoreDoubleRight(ctx,ram,3,ctx->GetU32(4));
            Ps2Memory.Write32(ctx,ram,ctx->GetU32(4)+ 8u,ctx->GetU32(5));
            Ps2Memory.LoadDoubleLeft(ctx,ram,8,ctx->GetU32(29)+ 51u);
            Ps2Memory.LoadDoubleRight(ctx,ram,8,ctx->GetU32(29)+ 44u);
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(29)+ 52u));
            Ps2Memory.StoreDoubleLeft(ctx,ram,8,ctx->GetU32(4)+ 19u);
            Ps2Memory.StoreDoubleRight(ctx,ram,8,ctx->GetU32(4)+ 12u);
            Ps2Memory.Write32(ctx,ram,ctx->GetU32(4)+ 20u,ctx->GetU32(9));
            // Restores the 64 bytes taken at entry.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}

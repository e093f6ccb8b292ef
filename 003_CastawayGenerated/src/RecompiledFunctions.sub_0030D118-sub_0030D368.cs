/*
 * Two routines run against the emulated CPU context and RAM. Each begins with a RuntimeDispatcher
 * entry check and ends with OnReturn on the address in register 31. sub_0030D118 works on an
 * object whose address arrives in register 4. Unless that object's word at +1780 equals 2, it
 * calls sub_0030DF00 and sub_003EC9A0, and when the third floats of its vectors at +1536 and +1548
 * are both below f20, it rewrites and rescales those vectors using the factor sub_0030DF90 leaves
 * in f0. sub_0030D368 turns a point in register 5, offset by fields of a global object, into two
 * whole counts, and returns 0, 65531 or a helper's result.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Expects register 4 to hold an object base, which register 18 keeps throughout, and register
    /// 5 a second pointer, which register 21 keeps and which is only passed on to sub_0045E180.
    /// </summary>
    public static unsafe void sub_0030D118(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry address, the body is skipped before the frame is
        // built, so the stack and registers are left untouched.
        if (RuntimeDispatcher.CheckEntry(0x30D118u, ctx, ram)) return;
        // Opens a 208-byte frame: registers 16 through 22 go to 128-bit slots at 80..176, the
        // return address to +64 and f20's bits to +192; the epilogue reads them back from the same
        // offsets, so both sets of offsets must match.
        ctx->SetS32(29, ctx->GetS32(29) + -208);
        // Register 2 = 2 is the state value compared with the word at base+1780; equality skips
        // all work and goes straight to the epilogue.
        ctx->SetS32(2, 2);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(21));
        // Adding register 0 is a plain copy, so register 18 becomes the object base for the rest
        // of the method.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetFpuBits(20));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1780u));
        bool b = (ulong)ctx->GetU64(3) == (ulong)ctx->GetU64(2);
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        if (!b)
        {
            // Register 31 gets the resume address before each call; register 16 = 5308416 serves
            // afterward as the base of a global block, and register 22 keeps a copy of it.
            ctx->SetU64(31, 0x30d15cul);
            ctx->SetS32(16, 5308416);
            sub_0030DF00(ctx, ram);
            // f20 takes its bits from general register 0 here and becomes the limit for both
            // comparisons below and the value written into the vectors' third floats.
            ctx->SetFpuBits(20, ctx->GetU32(0));
            ctx->SetU64(22, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(17, ctx->GetS32(18) + 1536);
            ctx->SetS32(16, ctx->GetS32(16) + 14712);
            ctx->SetS32(4, ctx->GetS32(18) + 512);
            // f0 as left by sub_0030DF00 is stored at global+14712+132; sub_003EC9A0 then receives
            // register 4 = base+512, register 5 = global+14712+128, register 6 = base+1536 and f12
            // = f20.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetFpuBits(0));
            ctx->SetS32(5, ctx->GetS32(16) + 128);
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            ctx->SetU64(31, 0x30d184ul);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003EC9A0(ctx, ram);
            // Reads the third float of the 12-byte vector at base+1536; only if it is strictly
            // below f20 is the second vector checked. Register 20 keeps base+1536 for later reads
            // and for the sub_0045E180 call.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
            bool c = !ctx->Cop1Condition;
            ctx->SetU64(20, ctx->GetU64(17) + ctx->GetU64(0));
            if (!c)
            {
                // Same strict test for the vector at base+1548; register 16 is pointed at
                // base+1572, the vector added during the first rescale.
                ctx->SetS32(19, ctx->GetS32(18) + 1548);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
                bool d = !ctx->Cop1Condition;
                ctx->SetS32(16, ctx->GetS32(18) + 1572);
                if (!d)
                {
                    // Each LoadDoubleLeft/Right pair moves 8 possibly unaligned bytes and the
                    // following Read32 adds bytes 8 to 11, so each sequence copies a 12-byte
                    // vector. The round trip through sp+0 lets the word at +8 be replaced by f20
                    // before the vector is written back.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(18) + 1543u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(18) + 1536u);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1544u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
                    // Overwrites the third float copied just above; the first two floats pass
                    // through unchanged.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(20));
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(18) + 1543u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(18) + 1536u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1544u, ctx->GetU32(2));
                    // Same replacement of the third float for the vector at base+1548.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(18) + 1555u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(18) + 1548u);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1556u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(20));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(18) + 1555u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(18) + 1548u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1556u, ctx->GetU32(2));
                    // sub_0030DF90 is called with register 4 = base and its f0 is used as a scale
                    // factor; register 17 now points at base+1560, the vector added in the second
                    // rescale.
                    ctx->SetU64(31, 0x30d224ul);
                    ctx->SetS32(17, ctx->GetS32(18) + 1560);
                    sub_0030DF90(ctx, ram);
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1536u));
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
                    // Computes base+1572 + f0 * base+1536 component by component. Example: if the
                    // vector is (2, 4, f20), f0 is 0.5 and base+1572 holds (1, 1, 1), the result
                    // is (2, 3, 1 + 0.5 * f20).
                    ctx->F[3] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                    ctx->F[4] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1572u));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(3));
                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[4]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(4));
                    ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(5));
                    // Copies the 12-byte sum from sp+16 to sp+0 and then into base+1536, replacing
                    // the vector.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 23u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 16u);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(18) + 1543u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(18) + 1536u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1544u, ctx->GetU32(2));
                    // The second call takes the same base argument; its f0 gives base+1548 =
                    // base+1560 + f0 * base+1548, built the same way as the first rescale.
                    ctx->SetU64(31, 0x30d2a4ul);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_0030DF90(ctx, ram);
                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1548u));
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                    ctx->F[5] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
                    ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1560u));
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                    ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[5]);
                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(1));
                    ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(5));
                    // Moves the new vector from sp+16 via sp+0 into base+1548, using register 5
                    // for the 8-byte part and register 6 for the last word.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 23u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 16u);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(18) + 1555u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(18) + 1548u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1556u, ctx->GetU32(6));
                }
            }
            // Registers 22 and 16 both held the global base, so this is global+14712 again; only
            // when its word at +44 is zero is sub_0045E180 called, with register 4 = base+1536 and
            // register 5 = the second pointer from entry.
            ctx->SetS32(2, ctx->GetS32(22) + 14712);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44u));
            bool e = !((ulong)ctx->GetU64(3) == (ulong)ctx->GetU64(0));
            // Register 16 is reloaded from its save slot before the call and again after it, so it
            // holds the saved value on every path into the epilogue.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
            if (!e)
            {
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(31, 0x30d338ul);
                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                sub_0045E180(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
            }
        }
        else
        {
            // On the early-exit path only register 16 is reloaded here; the other saved values are
            // restored below for both paths.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        }
        // Restores the saved registers, return address and f20 from the frame, pops 208 bytes and
        // returns through register 31.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetS32(29, ctx->GetS32(29) + 208);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Reads a global pointer and two floats through register 5, and returns in register 2 either 0
    /// when the global pointer is zero, 65531 when a count is not positive, or the result of
    /// sub_001E4540.
    /// </summary>
    public static unsafe void sub_0030D368(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x30D368u, ctx, ram)) return;
        // The global pointer lives at 5308416+20136; the 48-byte frame saves register 16 at +32
        // and the return address at +16, leaving sp+0..15 as a buffer passed to the helpers.
        ctx->SetS32(2, 5308416);
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20136u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        bool b = !((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        if (!b)
        {
            // Zero global pointer: register 2 = 0 + 0, so the function returns 0.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // The float at register 5 and the one at register 5 + 4, minus the object's floats at
            // +52 and +56, give the offsets f3 = [r5] - [+52] and f1 = [r5+4] - [+56].
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52u));
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            // f4 holds a fixed threshold built from an integer bit pattern; it is compared with
            // each fractional remainder below.
            ctx->SetS32(1, 1056964608);
            ctx->SetFpuBits(4, ctx->GetU32(1));
            ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[2]);
            // Each offset is converted to an integer with CvtWS, converted back and subtracted;
            // when the leftover reaches the f4 threshold, the integer is raised by one. Example:
            // if f1 is 3.8 and CvtWS yields 3, the leftover 0.8 is compared with f4, and if f4 <=
            // 0.8, register 5 becomes 4.
            ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
            ctx->SetS32(5, (int)ctx->GetFpuBits(0));
            ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[3]));
            ctx->SetS32(6, (int)ctx->GetFpuBits(0));
            ctx->SetFpuBits(0, ctx->GetU32(5));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[4], ctx->F[1]);
            if (ctx->Cop1Condition)
            {
                ctx->SetS32(5, ctx->GetS32(5) + 1);
            }
            // Same adjustment for the other offset, held in register 6.
            ctx->SetFpuBits(0, ctx->GetU32(6));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->F[0] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[4], ctx->F[0]);
            if (ctx->Cop1Condition)
            {
                ctx->SetS32(6, ctx->GetS32(6) + 1);
            }
            // Register 2 is preset to 65531, so any path with register 5 <= 0 or register 6 <= 0
            // returns that value; because the comparisons are signed, zero counts as failure.
            bool d = ctx->GetS64(5) <= 0L;
            ctx->SetU64(2, ctx->GetU64(0) | 65531ul);
            if (!d)
            {
                bool e = ctx->GetS64(6) > 0L;
                // Register 2 briefly holds 5308416 as a base and is set back to 65531 if register
                // 6 is not positive.
                ctx->SetS32(2, 5308416);
                if (!e)
                {
                    ctx->SetU64(2, ctx->GetU64(0) | 65531ul);
                }
                else
                {
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    // Unsigned addition wraps, so this reads the word 22880 bytes below 5308416
                    // into register 16, which is passed to sub_001E4540 afterward.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944416u));
                    // sub_00248B20 gets the buffer at sp, the two counts in registers 5 and 6, and
                    // 1 in register 7.
                    ctx->SetU64(31, 0x30d420ul);
                    ctx->SetS32(7, 1);
                    sub_00248B20(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x30d42cul);
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    // sub_001E4540 is called with the stored word and the buffer; register 16
                    // holds its register 2 result while sub_00248BE0 runs with the buffer and 2,
                    // and that result then becomes the return value.
                    sub_001E4540(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x30d43cul);
                    ctx->SetS32(5, 2);
                    sub_00248BE0(ctx, ram);
                    ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                }
            }
        }
        // Restores register 16 and the return address, pops the 48-byte frame and returns;
        // register 2 carries the result chosen above.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

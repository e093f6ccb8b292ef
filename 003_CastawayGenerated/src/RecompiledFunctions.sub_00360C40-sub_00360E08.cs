/*
 * Five routines that work on a shared CPU register context and emulated RAM. sub_00360C40 takes a
 * float in f12 and an integer in $4, adds the integer to the float's exponent field, and returns
 * the result in f0. It handles zero, exponent-255, too-small and too-large cases on separate
 * paths, and for the out-of-range ones calls sub_00360DA0 to combine the magnitude bits of f12
 * with the sign bit of f13. sub_00360DD0 calls through a pointer read from RAM, sub_00360DF8
 * returns at once, and sub_00360E08 zeroes a 168-byte block; each starts with
 * RuntimeDispatcher.CheckEntry, returning early when it reports true, and ends by passing $31 to
 * OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00360C40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3542080u, ctx, ram)) return;
        // Reserves a 32-byte frame: $31 is saved at sp and f20 at sp+16, because f20 is
        // overwritten below and both must be reloaded before the frame is released.
        ctx->SetS32(29, ((int) ((*ctx).GetS32(29) + (int) -32)));
        ctx->SetS32(5, ((int) ((*ctx).GetFpuBits(12))));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        ctx->SetU64(6, ((ulong) ((*ctx).GetU64(5) + (*ctx).GetU64(0))));
        ctx->SetS32(7, ((int) 2139095040));
        // Masking with 2139095040 and then shifting right 23 leaves bits 23–30 of the input, its
        // exponent field, in $3.
        ctx->SetU64(2, ((*ctx).GetU64(6) & (*ctx).GetU64(7)));
        ctx->SetS32(3, ((int) ((*ctx).GetS32(2) >> 23)));
        bool BranchTaken0 = ((*ctx).GetU64(3) == (*ctx).GetU64(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetFpuBits(20));
        bool Handled = false;
        bool Restored = false;
        // An exponent field of zero is split further: if every bit apart from the sign is also
        // zero, the input goes back unchanged in f0.
        if (BranchTaken0)
        {
            ctx->SetS32(2, ((int) 2147418112));
            ctx->SetU64(2, ((*ctx).GetU64(2) | 65535ul));
            ctx->SetU64(2, ((*ctx).GetU64(6) & (*ctx).GetU64(2)));
            bool BranchTaken1 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
            ctx->SetU64(31, ((ulong) Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29))));
            if (BranchTaken1)
            {
                ctx->SetFpuBits(0, ((*ctx).GetU32(5)));
                ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16u));
                Handled = true;
                Restored = true;
            }
            else
            {
                ctx->SetS32(1, ((int) 1275068416));
                ctx->SetFpuBits(0, ((*ctx).GetU32(1)));
                ctx->SetFpuBits(1, ((*ctx).GetU32(5)));
                ctx->F[1] = (Ps2Float.Mul((*ctx).F[1], (*ctx).F[0]));
                ctx->SetS32(5, ((int) ((*ctx).GetFpuBits(1))));
                ctx->SetU64(6, ((ulong) ((*ctx).GetU64(5) + (*ctx).GetU64(0))));
                ctx->SetU64(3, ((*ctx).GetU64(5) & (*ctx).GetU64(7)));
                ctx->SetS32(2, ((int) -65536));
                ctx->SetS32(3, ((int) ((*ctx).GetS32(3) >> 23)));
                // -65536 | 15536 gives -50000, so $2 becomes 1 when $4 is below -50000; in that
                // case the value is multiplied by a second constant and returned without the
                // general path.
                ctx->SetU64(2, ((*ctx).GetU64(2) | 15536ul));
                ctx->SetU64(2, ((ulong) ((*ctx).GetS64(4) < (*ctx).GetS64(2) ? 1 : 0)));
                bool BranchTaken3 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
                ctx->SetS32(3, ((int) ((*ctx).GetS32(3) + (int) -25)));
                if (!BranchTaken3)
                {
                    ctx->SetS32(1, ((int) 228720640));
                    ctx->SetU64(1, ((*ctx).GetU64(1) | 16992ul));
                    ctx->SetFpuBits(0, ((*ctx).GetU32(1)));
                    ctx->F[0] = (Ps2Float.Mul((*ctx).F[1], (*ctx).F[0]));
                    Handled = true;
                }
            }
        }
        // Reached for a non-zero exponent, or for a scaled zero-exponent input whose $4 is at
        // least -50000, with $3 holding the current exponent.
        if (!Handled)
        {
            ctx->SetS32(2, ((int) 255));
            // Exponent 255 is tested before the sum, and that input is returned as f2 + f2 with no
            // exponent change.
            bool BranchTaken5 = ((*ctx).GetU64(3) == (*ctx).GetU64(2));
            // $3 becomes the new exponent, old exponent plus $4; for example exponent 100 with $4
            // = 20 gives 120, which takes the in-range rebuild below.
            ctx->SetS32(3, ((int) ((*ctx).GetS32(3) + (*ctx).GetS32(4))));
            if (BranchTaken5)
            {
                ctx->SetFpuBits(2, ((*ctx).GetU32(5)));
                ctx->F[0] = (Ps2Float.Add((*ctx).F[2], (*ctx).F[2]));
            }
            else
            {
                // $2 is 1 for a new exponent below 255; at 255 or above, both flags stay true and
                // the large constant path runs.
                ctx->SetU64(2, ((ulong) ((*ctx).GetS64(3) < 255L ? 1 : 0)));
                bool BranchTaken7 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
                bool LoadLargeScale = true;
                bool CallScale = true;
                if (!BranchTaken7)
                {
                    bool BranchTaken8 = ((*ctx).GetS64(3) <= 0L);
                    ctx->SetU64(31, ((ulong) Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29))));
                    if (!BranchTaken8)
                    {
                        // -2139160576 | 65535 gives a mask that clears bits 23–30, so the sign and
                        // mantissa of the original bits in $6 are kept and the new exponent,
                        // shifted left 23, is ORed in.
                        ctx->SetS32(2, ((int) -2139160576));
                        ctx->SetS32(3, ((int) ((*ctx).GetU32(3) << 23)));
                        ctx->SetU64(2, ((*ctx).GetU64(2) | 65535ul));
                        ctx->SetU64(2, ((*ctx).GetU64(6) & (*ctx).GetU64(2)));
                        ctx->SetU64(5, ((*ctx).GetU64(2) | (*ctx).GetU64(3)));
                        ctx->SetFpuBits(0, ((*ctx).GetU32(5)));
                        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16u));
                        Restored = true;
                        LoadLargeScale = false;
                        CallScale = false;
                    }
                    else
                    {
                        ctx->SetU64(2, ((ulong) ((*ctx).GetS64(3) < -24L ? 1 : 0)));
                        bool BranchTaken9 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
                        ctx->SetU64(2, ((*ctx).GetU64(0) | 50000ul));
                        if (BranchTaken9)
                        {
                            // For exponents -24 to 0, adding 25 gives a field of 1 to 25, which is
                            // rebuilt into the bits and then multiplied by a constant to undo the
                            // +25.
                            ctx->SetS32(3, ((int) ((*ctx).GetS32(3) + (int) 25)));
                            ctx->SetS32(2, ((int) -2139160576));
                            ctx->SetU64(2, ((*ctx).GetU64(2) | 65535ul));
                            ctx->SetS32(3, ((int) ((*ctx).GetU32(3) << 23)));
                            ctx->SetU64(2, ((*ctx).GetU64(6) & (*ctx).GetU64(2)));
                            ctx->SetU64(5, ((*ctx).GetU64(2) | (*ctx).GetU64(3)));
                            ctx->SetS32(1, ((int) 855638016));
                            ctx->SetFpuBits(0, ((*ctx).GetU32(1)));
                            ctx->SetFpuBits(1, ((*ctx).GetU32(5)));
                            ctx->F[0] = (Ps2Float.Mul((*ctx).F[1], (*ctx).F[0]));
                            LoadLargeScale = false;
                            CallScale = false;
                        }
                        else
                        {
                            // Below -24, $2 is 1 when $4 exceeds 50000, choosing the large
                            // constant; otherwise f20 keeps the small constant loaded on the next
                            // lines.
                            ctx->SetU64(2, ((ulong) ((*ctx).GetS64(2) < (*ctx).GetS64(4) ? 1 : 0)));
                            ctx->SetS32(1, ((int) 228720640));
                            ctx->SetU64(1, ((*ctx).GetU64(1) | 16992ul));
                            ctx->SetFpuBits(20, ((*ctx).GetU32(1)));
                            bool BranchTaken10 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
                            LoadLargeScale = !BranchTaken10;
                        }
                    }
                }
                // Loads the large constant into f20 for a new exponent of 255 or more, or for the
                // below -24 case where $4 is over 50000.
                if (LoadLargeScale)
                {
                    ctx->SetS32(1, ((int) 1900609536));
                    ctx->SetU64(1, ((*ctx).GetU64(1) | 62154ul));
                    ctx->SetFpuBits(20, ((*ctx).GetU32(1)));
                }
                if (CallScale)
                {
                    // Passes f20 as f12 and the input bits as f13, so sub_00360DA0 returns f20's
                    // magnitude with the input's sign, and that is then multiplied by f20 again.
                    ctx->SetFpuBits(13, ((*ctx).GetU32(5)));
                    ctx->SetU64(31, ((ulong) (int) 3542364u));
                    ctx->SetFpuBits(12, ((*ctx).GetFpuBits(20)));
                    sub_00360DA0(ctx, ram);
                    ctx->F[0] = (Ps2Float.Mul((*ctx).F[0], (*ctx).F[20]));
                }
            }
        }
        if (!Restored)
        {
            ctx->SetU64(31, ((ulong) Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29))));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16u));
        }
        ctx->SetS32(29, ((int) ((*ctx).GetS32(29) + (int) 32)));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    public static void sub_00360DA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3542432u, ctx, ram)) return;
        // $5 gets f12's bits and $4 gets f13's bits, and $3 is a copy of f13's bits.
        ctx->SetS32(5, ((int) ((*ctx).GetFpuBits(12))));
        ctx->SetS32(4, ((int) ((*ctx).GetFpuBits(13))));
        ctx->SetU64(3, ((ulong) ((*ctx).GetU64(4) + (*ctx).GetU64(0))));
        ctx->SetS32(2, ((int) 2147418112));
        // 2147418112 | 65535 clears only bit 31, so $5 keeps f12's bits without the sign, while $3
        // keeps only bit 31 of f13 after the AND with -2147483648.
        ctx->SetU64(2, ((*ctx).GetU64(2) | 65535ul));
        ctx->SetS32(4, ((int) -2147483648));
        ctx->SetU64(5, ((*ctx).GetU64(5) & (*ctx).GetU64(2)));
        ctx->SetU64(3, ((*ctx).GetU64(3) & (*ctx).GetU64(4)));
        ctx->SetU64(5, ((*ctx).GetU64(5) | (*ctx).GetU64(3)));
        ctx->SetFpuBits(0, ((*ctx).GetU32(5)));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    public static void sub_00360DD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3542480u, ctx, ram)) return;
        ctx->SetS32(3, ((int) 5439488));
        ctx->SetS32(29, ((int) ((*ctx).GetS32(29) + (int) -16)));
        // The address wraps in 32 bits: 5439488 + 4294940708 gives 5412900, and the word read
        // there is the call target.
        ctx->SetS32(2, ((int) Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294940708u)));
        // $31 is saved to the 16-byte frame before it is overwritten with the return address for
        // the indirect call, then reloaded afterwards.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        ctx->SetU64(31, ((ulong) (int) 3542504u));
        RuntimeDispatcher.CallIndirect((*ctx).GetU32(2), ctx, ram);
        ctx->SetU64(31, ((ulong) Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29))));
        ctx->SetS32(29, ((int) ((*ctx).GetS32(29) + (int) 16)));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    public static void sub_00360DF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3542520u, ctx, ram)) return;
        // Does nothing beyond the entry check and returning to $31.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
    public static void sub_00360E08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3542536u, ctx, ram)) return;
        // Writes 42 zero words to offsets 0 through 164 from the address in $4, 168 bytes in all,
        // with offset 136 written last; $2 returns that same base address.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4), (*ctx).GetU32(0));
        ctx->SetU64(2, ((*ctx).GetU64(4) + (*ctx).GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 4u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 8u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 12u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 16u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 20u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 24u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 28u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 32u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 36u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 40u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 44u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 48u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 52u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 56u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 60u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 64u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 68u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 72u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 76u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 80u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 84u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 88u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 92u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 96u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 100u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 104u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 108u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 112u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 116u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 120u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 124u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 128u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 132u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 140u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 144u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 148u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 152u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 156u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 160u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 164u, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 136u, (*ctx).GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}

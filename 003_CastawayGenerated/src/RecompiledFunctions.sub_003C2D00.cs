/*
 * Sets up a memory block inside the structure passed in register 4 and leaves 1 in register 2 on
 * success or 0 on failure. With a non-zero pointer in register 5 and a size of at least 64 in
 * register 6, the area is trimmed, linked into the list headed at offset 1100 and formatted with
 * size and boundary words. With a zero pointer, the size is rounded up by the word at offset 1256
 * and passed to sub_003C3028 instead. Either way the new block replaces the one recorded at offset
 * 1092, and the displaced block joins the ring headed at offset 52 unless it was that head. When
 * the word at offset 1340 is non-zero, sub_003D8428 is called with it first, and every later exit
 * calls sub_003D8510 with it.
 */
using Castaway.Core;

#pragma warning disable CS0162
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_003C2D00(CpuContext* ctx, byte* ram)
        {
            // The constant 3943680 is 0x3C2D00, the address in this method's name; a true result
            // returns before any code below runs.
            if (RuntimeDispatcher.CheckEntry(3943680u, ctx, ram)) return;
            // Register 29 serves as the stack pointer: 144 bytes are reserved, registers 16 to 22
            // are saved as 128-bit values at offsets 32 to 128 and register 31 at offset 16, and
            // label L5 restores them all.
            ctx->SetS32(29, ctx->GetS32(29) + -144);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
            // Adding register 0, which reads as zero, is a plain copy that moves the arguments in
            // registers 5, 6, 4, 7, 8, 9 and 10 into the saved registers 16 to 22 so they survive
            // the calls below.
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
            ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(21));
            ctx->SetU64(20, ctx->GetU64(8) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(22));
            ctx->SetU64(21, ctx->GetU64(9) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            ctx->SetU64(22, ctx->GetU64(10) + ctx->GetU64(0));
            // The word at offset 1340 is kept at stack offset 0 because register 4 is reused for
            // arguments and scratch; every exit reloads it from there to decide whether
            // sub_003D8510 must be called.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1340u));
            var cond0 = ctx->GetU64(4) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4));
            if(!cond0) {
                // Register 31 receives a resume address before each call, the same register this
                // method's own OnReturn reads at the end.
                ctx->SetU64(31, (ulong)3943764u);
                sub_003D8428(ctx, ram);
            }
            var cond1 = ctx->GetU64(16) == ctx->GetU64(0);
            // Register 2 becomes 1 when the size is below 64; a non-zero pointer with such a small
            // size jumps to L4 and returns 0.
            ctx->SetU64(2, ((ctx->GetU64(17) < 64u ? 1u : 0u)));
            if(!cond1) {
                var cond2 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                if(!cond2) {
                    goto L4;
                }
                // The divisor is the word at offset 1256; when it is zero the divide sets LO to
                // all ones and HI to the size, and the break with code 7 is raised afterwards.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1256u));
                uint numerator = ctx->GetU32(17);
                uint denominator = ctx->GetU32(3);
                if (denominator == 0) {
                    ctx->LO = ulong.MaxValue;
                    ctx->HI = (ulong)(int)numerator;
                } else {
                    ctx->LO = (ulong)(int)(numerator / denominator);
                    ctx->HI = (ulong)(int)(numerator % denominator);
                }
                if(ctx->GetU64(3) == ctx->GetU64(0)) { RuntimeDispatcher.Break(ctx, ram, 7u); }
                ctx->SetU64(2, ctx->HI);
                var cond3 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(0) - ctx->GetS32(3));
                // A non-zero remainder masks the size with the negated divisor, which rounds down
                // to a multiple of a power-of-two divisor; for example, size 200 with divisor 64
                // gives 200 & -64 = 192.
                if(!cond3) {
                    ctx->SetU64(17, ctx->GetU64(17) & ctx->GetU64(2));
                }
                ctx->SetU64(2, ctx->GetU64(17) & 15u);
                var cond4 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)((uint)ctx->GetU32(17) >> (int)4));
                // When any of the low four bits are set, the shift sequence leaves (size >> 4) <<
                // 4 sign-extended from 32 bits, so size 100 becomes 96.
                if(!cond4) {
                    ctx->SetU64(2, ctx->GetU64(2) << 32);
                    ctx->SetU64(17, ctx->GetU64(2) << 4);
                    ctx->SetS64(17, (long)ctx->GetS64(17) >> 32);
                }
                ctx->SetS32(3, -8);
                // The usable area starts at (pointer + 51) & -8, the first multiple of 8 at or
                // past pointer + 44; pointer 0x1000 gives 0x1030, and that address goes into the
                // header's first word.
                ctx->SetS32(2, ctx->GetS32(16) + 51);
                ctx->SetS32(4, ctx->GetS32(18) + 1100);
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                // Registers 5 and 6 become the masks 0x7FFFFFF8 and 0x80000007, which separate the
                // size bits from the top bit and the low three bits of the size word written
                // below.
                ctx->SetS32(5, 2147418112);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, ctx->GetU32(4));
                ctx->SetU64(5, ctx->GetU64(5) | 65528u);
                // Header words +20, +24, +28 and +32 take the arguments from registers 7 to 10, +4
                // and +8 take the trimmed size, +12 takes zero and +16 repeats the register 7
                // argument.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(19));
                ctx->SetS32(6, -2147483648);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(20));
                ctx->SetU64(6, ctx->GetU64(6) | 7u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(21));
                ctx->SetS32(7, 8);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(22));
                ctx->SetS32(8, 9);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(17));
                ctx->SetS32(9, ctx->GetS32(18) + 52);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(17));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(19));
                // The header is spliced in right after the list head at offset 1100, with +36 as
                // the forward link and +40 as the back link: it takes the head's old successor,
                // the head points to it, and that successor's back link points to it.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 36u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36u, ctx->GetU32(16));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 40u, ctx->GetU32(16));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(16));
                // The usable area gets 0 in its first word and the remaining length minus 16, with
                // bit 0 set, in its second; pointer 0x1000 and size 0x400 leave 0x400 - 0x30 =
                // 0x3D0, stored as 0x3C1.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
                ctx->SetS32(2, ctx->GetS32(17) - ctx->GetS32(2));
                ctx->SetU64(2, ctx->GetU64(2) | 1u);
                ctx->SetU64(5, ctx->GetU64(2) & ctx->GetU64(5));
                ctx->SetS64(5, ctx->GetS64(5) + -16L);
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(6));
                ctx->SetU64(5, ctx->GetU64(5) << 32);
                ctx->SetS64(5, (long)ctx->GetS64(5) >> 32);
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(5));
                // Two 8-byte pairs follow that length: at area + length the words are the length
                // and 8, and 8 bytes further they are 8 and 9, ending exactly at pointer + size
                // (0x13F0 and 0x13F8 in the example).
                ctx->SetS32(6, ctx->GetS32(3) + ctx->GetS32(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(2));
                ctx->SetS32(4, ctx->GetS32(5) + 8);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetU32(7));
                ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(8));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(7));
                // The new area replaces the block recorded at offset 1092, and its links at +8 and
                // +12 point to itself, forming a one-element ring.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1092u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1092u, ctx->GetU32(3));
                ctx->SetU64(2, ctx->GetU64(4) ^ ctx->GetU64(9));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(3));
                ctx->SetU64(2, ((ctx->GetU64(0) < ctx->GetU64(2) ? 1u : 0u)));
                // If the block recorded before was the ring head at offset 52 itself, nothing is
                // linked and the method returns 1 through L1.
                var cond5 = ctx->GetU64(4) == ctx->GetU64(9);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetU32(3));
                if(cond5) {
                    goto L1;
                }
                if(ctx->GetU64(2) == ctx->GetU64(0)) {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    goto L2;
                }
                // Otherwise the previous block is inserted just before the head at offset 52: its
                // +8 link gets the head, its +12 link gets the head's old +12 neighbour, the
                // head's +12 link gets the block, and at L0 that neighbour's +8 link gets it too.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 12u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(9));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12u, ctx->GetU32(2));
                var condTail6 = ctx->GetU64(0) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 12u, ctx->GetU32(4));
                if(condTail6) {
                    goto L0;
                }
            }
            // Only a zero pointer reaches this point; a zero size returns 0 through L3.
            var cond7 = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(17) + -1);
            if(cond7) {
                goto L3;
            }
            // The size is rounded up to a multiple n of the word at offset 1256 by (size - 1 + n)
            // & -n, so 100 with n = 64 gives 163 & -64 = 128, and this is passed with the
            // structure to sub_003C3028.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1256u));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
            ctx->SetS32(5, ctx->GetS32(0) - ctx->GetS32(5));
            ctx->SetU64(31, (ulong)3944104);
            ctx->SetU64(5, ctx->GetU64(2) & ctx->GetU64(5));
            sub_003C3028(ctx, ram);
            // A zero result returns 0; otherwise the returned block is recorded at offset 1092 and
            // the previous one is ringed in as in the pointer path.
            var cond8 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, ctx->GetS32(18) + 52);
            if(cond8) {
                goto L3;
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1092u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1092u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(2));
            var cond9 = ctx->GetU64(4) == ctx->GetU64(3);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetU32(2));
            if(cond9) {
                goto L1;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetU32(4));
            L0:
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(4));
            L1:
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            L2:
            var cond10 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if(cond10) {
                goto L5;
            }
            ctx->SetU64(31, (ulong)3944172);
            sub_003D8510(ctx, ram);
            var condTail11 = ctx->GetU64(0) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if(condTail11) {
                goto L5;
            }
            L3:
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            L4:
            var cond12 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if(!cond12) {
                ctx->SetU64(31, (ulong)3944200);
                sub_003D8510(ctx, ram);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            L5:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, ctx->GetS32(29) + 144);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
#pragma warning restore CS0162

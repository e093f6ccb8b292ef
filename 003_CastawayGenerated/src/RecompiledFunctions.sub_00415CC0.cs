/*
 * Runs one guest routine on ctx and ram. Register 29 serves as the stack pointer and register 31
 * as the return address. It takes a base object in register 4 and a request block in register 5,
 * and reads a record index from the request's first word. Flag bits in the request's second word
 * select which request fields are copied into that index's 36-byte record inside the base object.
 * When the record has a linked object, three integers are derived from record floats and
 * halfwords, then handed to a chain of calls; a final branch pushes a 12-byte node onto a list
 * held in the base object.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // Function 0x00415CC0 (1240 bytes)
        public static unsafe void sub_00415CC0(CpuContext* ctx, byte* ram)
        {
            // When RuntimeDispatcher.CheckEntry returns true the body is skipped entirely, so no
            // frame is built and no register is changed here.
            if (RuntimeDispatcher.CheckEntry(0x00415CC0u, ctx, ram))
                return;
            // Allocates a 304-byte frame; every register saved below sits at a fixed offset from
            // the new register 29 and is reloaded from that same offset before the frame is
            // released.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -304));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(19));
            // Register 19 keeps the request pointer (incoming register 5) for the whole routine;
            // adding register 0, the MIPS zero register, makes this a plain copy.
            ctx->SetU64(19, (ulong)(((long)(ctx->GetS64(5)))+((long)(ctx->GetS64(0)))));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(21));
            // Register 17 keeps the base object pointer (incoming register 4); every record field
            // below is addressed as base + index*36 + offset.
            ctx->SetU64(17, (ulong)(((long)(ctx->GetS64(4)))+((long)(ctx->GetS64(0)))));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(22));
            // Builds -1 in register 5: -65536 sets every bit above the low 16, and the OR with
            // 65535 fills those. It becomes the second argument of sub_003DC988.
            ctx->SetS32(5, -65536);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(23));
            ctx->SetS32(4, (int)(ctx->GetS32(17) + 88));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(30));
            ctx->SetU64(5, ctx->GetU64(5) | 65535ul);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(16));
            // Registers 23, 22 and 30 start at zero and are only replaced on the path that finds a
            // linked object.
            ctx->SetU64(23, (ulong)(((long)(ctx->GetS64(0)))+((long)(ctx->GetS64(0)))));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(20));
            ctx->SetU64(22, (ulong)(((long)(ctx->GetS64(0)))+((long)(ctx->GetS64(0)))));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU64(31));
            ctx->SetU64(30, (ulong)(((long)(ctx->GetS64(0)))+((long)(ctx->GetS64(0)))));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(18));
            // Before each call, register 31 is loaded with the guest return address that the call
            // would leave there.
            ctx->SetU64(31, 0x00415D14ul);
            // Register 18 holds the record index from the request's first word; index 3, for
            // example, selects base + 108 plus the field offset.
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            // Opens a pair: sub_003DC988(base + 88, -1) here and sub_003DC9A8(base + 88) at gt2
            // enclose the record updates between them.
            sub_003DC988(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
            // Bit 8 of the request's flag word copies request+20 into record offset 240; bits 1, 2
            // and 4 below copy the floats at request+8, +12 and +16 into offsets 228, 232 and 236.
            // Each test rereads the flag word.
            ctx->SetU64(2, ctx->GetU64(2) & 8ul);
            bool l0 = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 21 receives the request's linked-object pointer from request+32; zero means
            // the request supplied none.
            ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 32u));
            if (!l0)
            {
                ctx->SetS32(2, 36);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 20u));
                // The product is formed in 64 bits, and LO and HI receive its sign-extended low
                // and high 32-bit halves, as a guest multiply leaves them; only the low half is
                // used as the record offset.
                long mulr1488 = (long)ctx->GetS32(18) * (long)ctx->GetS32(2);
                ctx->LO = unchecked((ulong)(int)mulr1488); ctx->HI = unchecked((ulong)(int)(mulr1488 >> 32));
                ctx->SetS32(4, (int)mulr1488);
                ctx->SetS32(2, (int)(ctx->GetS32(4) + ctx->GetS32(17)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 240u, ctx->GetU32(3));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            bool l1 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 36);
            if (!l1)
            {
                // The float moves as raw bits through FPU register 0, so the copy involves no
                // conversion or rounding.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
                long mulr1952 = (long)ctx->GetS32(18) * (long)ctx->GetS32(2);
                ctx->LO = unchecked((ulong)(int)mulr1952); ctx->HI = unchecked((ulong)(int)(mulr1952 >> 32));
                ctx->SetS32(3, (int)mulr1952);
                ctx->SetS32(2, (int)(ctx->GetS32(3) + ctx->GetS32(17)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 228u, ctx->GetFpuBits(0));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
            ctx->SetU64(2, ctx->GetU64(2) & 2ul);
            bool l2 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 36);
            if (!l2)
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u));
                long mulr2208 = (long)ctx->GetS32(18) * (long)ctx->GetS32(2);
                ctx->LO = unchecked((ulong)(int)mulr2208); ctx->HI = unchecked((ulong)(int)(mulr2208 >> 32));
                ctx->SetS32(3, (int)mulr2208);
                ctx->SetS32(2, (int)(ctx->GetS32(3) + ctx->GetS32(17)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 232u, ctx->GetFpuBits(0));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
            ctx->SetU64(2, ctx->GetU64(2) & 4ul);
            bool l3 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 36);
            if (!l3)
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16u));
                long mulr2464 = (long)ctx->GetS32(18) * (long)ctx->GetS32(2);
                ctx->LO = unchecked((ulong)(int)mulr2464); ctx->HI = unchecked((ulong)(int)(mulr2464 >> 32));
                ctx->SetS32(3, (int)mulr2464);
                ctx->SetS32(2, (int)(ctx->GetS32(3) + ctx->GetS32(17)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 236u, ctx->GetFpuBits(0));
            }
            ctx->SetS32(2, 36);
            // If the record's word at offset 248 points at this request, it is cleared to zero;
            // any other value is left as it is.
            ctx->SetS32(3, (int)(ctx->GetS32(17) + 248));
            long mulr2640 = (long)ctx->GetS32(18) * (long)ctx->GetS32(2);
            ctx->LO = unchecked((ulong)(int)mulr2640); ctx->HI = unchecked((ulong)(int)(mulr2640 >> 32));
            ctx->SetS32(4, (int)mulr2640);
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            if (ctx->GetU64(2) == ctx->GetU64(19))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
            }
            ctx->SetS32(2, (int)(ctx->GetS32(4) + ctx->GetS32(17)));
            // Snapshots the 36-byte record (offsets 220 to 255) into frame offsets 80 to 115 with
            // left/right unaligned double-word pairs. Later reads at frame 88, 92 and 96 therefore
            // see the floats at record offsets 228, 232 and 236 as they stand after the flag
            // copies.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 227u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 220u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 235u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 228u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(2) + 243u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(2) + 236u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 251u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 244u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 87u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 80u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 95u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 88u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 103u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 96u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 111u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 104u);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 252u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU32(5));
            // A linked object from the request is written into record offset 224 and kept. Without
            // one, register 21 is reloaded from record offset 224, so an object stored by an
            // earlier call is reused.
            bool l4 = ctx->GetU64(21) == ctx->GetU64(0);
            ctx->SetS32(2, (int)(ctx->GetS32(17) + 224));
            if (!l4)
            {
                ctx->SetS32(3, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
                // Frame slot 132 keeps base + 224 on both paths for the final branch, which clears
                // this record's offset-224 word.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetU32(2));
                // __g0 is always 1, so this block always jumps to gt1 and skips the reload below.
                int __g0 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(21));
                if (__g0 != 0) goto gt1;
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetU32(2));
            ctx->SetS32(3, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
            ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            // Any linked object, whichever its source, enables the value computation. With none,
            // register 16 is set to base + 244 and control jumps to gt2 with registers 23, 22 and
            // 30 still zero.
            gt1:
            if (!(ctx->GetU64(21) == ctx->GetU64(0)))
            {
                // Register 2 becomes the pointer stored at linked-object offset 20, the source of
                // the 64-byte block copied next.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 20u));
            }
            else
            {
                int __g1 = 1;
                ctx->SetS32(16, (int)(ctx->GetS32(17) + 244));
                if (__g1 != 0) goto gt2;
            }
            ctx->SetS32(4, 36);
            long mulr4052 = (long)ctx->GetS32(18) * (long)ctx->GetS32(4);
            ctx->LO = unchecked((ulong)(int)mulr4052); ctx->HI = unchecked((ulong)(int)(mulr4052 >> 32));
            ctx->SetS32(4, (int)mulr4052);
            // FPU register 4 is set to 0.0 from register 0's bits and serves as the zero in the
            // three sign tests.
            ctx->SetFpuBits(4, ctx->GetU32(0));
            // Copies 64 bytes from that block into frame offsets 16 to 79. The word at frame 24
            // and the unsigned halfwords at frame 36, 38 and 40 (block offsets 8, 20, 22 and 24)
            // are read below.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 15u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 8u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(2) + 23u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(2) + 16u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 31u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 24u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 23u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 16u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 31u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 24u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 39u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 32u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 47u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 40u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 39u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 32u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 47u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 40u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(2) + 55u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(2) + 48u);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 63u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 56u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 55u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 48u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 63u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 56u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 71u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 64u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 79u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 72u);
            ctx->SetS32(3, (int)(ctx->GetS32(17) + 244));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
            ctx->SetU64(16, (ulong)(((long)(ctx->GetS64(3)))+((long)(ctx->GetS64(0)))));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            // Record offset 244 receives 1 when the block word at offset 8 equals 20480, and 0
            // otherwise. The XOR leaves zero only on equality, and the unsigned less-than-1 test
            // turns that zero into 1.
            ctx->SetU64(2, ctx->GetU64(2) ^ 20480ul);
            // The offset-228 float is negated when it is below 0.0, so the multiply uses its
            // absolute value; its sign is tested again further down.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[4]);
            ctx->SetU64(2, ctx->GetU64(2) < 1ul ? 1UL : 0UL);
            bool l5 = !ctx->Cop1Condition;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
            if (!l5)
            {
                ctx->F[1] = Ps2Float.Neg(ctx->F[1]);
            }
            // Register 23 becomes the absolute offset-228 float times the halfword at block offset
            // 20, converted back to an integer. For example, -0.5 and 1000 give 500.
            ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 36u)));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 92u));
            ctx->SetFpuBits(0, ctx->GetU32(2));
            ctx->F[0] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(0)));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[4]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
            ctx->SetFpuBits(1, (uint)(Ps2Float.CvtWS(ctx->F[0])));
            ctx->SetS32(23, (int)ctx->GetFpuBits(1));
            bool l6 = !ctx->Cop1Condition;
            // FPU register 2 keeps the signed offset-232 float, so its sign can still be tested
            // after F3 is made non-negative.
            ctx->SetFpuBits(2, ctx->GetFpuBits(3));
            if (!l6)
            {
                ctx->F[3] = Ps2Float.Neg(ctx->F[2]);
            }
            ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 38u)));
            // Tests that signed copy; the result waits in the condition flag until the mirror step
            // for register 22.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[4]);
            ctx->SetZ32(3, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 40u)));
            ctx->SetS32(4, 16383);
            ctx->SetFpuBits(0, ctx->GetU32(2));
            ctx->F[0] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(0)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetFpuBits(2, ctx->GetU32(3));
            ctx->F[2] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(2)));
            // Unsigned clamp: 16384 or more becomes 16383. For example, 20.0 times 1000 gives
            // 20000, which is stored as 16383.
            ctx->SetU64(2, ctx->GetU64(23) < 16384ul ? 1UL : 0UL);
            if (ctx->GetU64(2) == 0UL)
            {
                ctx->SetU64(23, ctx->GetU64(4));
            }
            ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
            // Register 30 is the offset-236 float times the halfword at block offset 24, with no
            // absolute value and no clamp.
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
            ctx->SetFpuBits(2, (uint)(Ps2Float.CvtWS(ctx->F[0])));
            ctx->SetS32(22, (int)ctx->GetFpuBits(2));
            ctx->SetFpuBits(0, (uint)(Ps2Float.CvtWS(ctx->F[1])));
            ctx->SetS32(30, (int)ctx->GetFpuBits(0));
            ctx->SetU64(2, ctx->GetU64(22) < 16384ul ? 1UL : 0UL);
            bool l7 = !ctx->Cop1Condition;
            if (ctx->GetU64(2) == 0UL)
            {
                ctx->SetU64(22, ctx->GetU64(4));
            }
            // When the offset-232 float was negative, register 22 is mirrored to 32767 minus
            // itself, so 500 becomes 32267 and a clamped 16383 becomes 16384.
            if (!l7)
            {
                ctx->SetS32(2, 32767);
                ctx->SetS32(22, (int)(ctx->GetS32(2) - ctx->GetS32(22)));
            }
            // The offset-228 float is reread from the snapshot because F0 was overwritten; a
            // negative value mirrors register 23 in the same way.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[4]);
            bool l8 = !ctx->Cop1Condition;
            ctx->SetS32(2, 32767);
            if (!l8)
            {
                ctx->SetS32(23, (int)(ctx->GetS32(2) - ctx->GetS32(23)));
            }
            // Both paths arrive here with register 16 = base + 244. Frame slot 128 keeps base + 88
            // so the final branch can repeat the sub_003DC988/sub_003DC9A8 pair.
            gt2:
            ctx->SetS32(4, (int)(ctx->GetS32(17) + 88));
            ctx->SetU64(31, 0x00415FA0ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU32(4));
            // Closes the bracket opened by the first sub_003DC988 call.
            sub_003DC9A8(ctx, ram);
            ctx->SetS32(3, 36);
            long mulr4692 = (long)ctx->GetS32(18) * (long)ctx->GetS32(3);
            ctx->LO = unchecked((ulong)(int)mulr4692); ctx->HI = unchecked((ulong)(int)(mulr4692 >> 32));
            ctx->SetS32(5, (int)mulr4692);
            ctx->SetS32(2, (int)(ctx->GetS32(16) + ctx->GetS32(5)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            // A nonzero word at record offset 244 skips all of the call work below. Control goes
            // to the end test with register 2 loaded from request+28.
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 28u));
            }
            else
            {
                bool l9 = ctx->GetU64(21) == ctx->GetU64(0);
                // Register 16 moves to base + 252; with a linked object it is offset further to
                // this record's word at 252, which receives the index before the calls.
                ctx->SetS32(16, (int)(ctx->GetS32(17) + 252));
                if (!l9)
                {
                    ctx->SetS32(2, 5832704);
                    ctx->SetS32(16, (int)(ctx->GetS32(16) + ctx->GetS32(5)));
                    // Register 20 keeps 5832704 + 28304 as the first argument for sub_004393B0,
                    // sub_00439440 and sub_00439310.
                    ctx->SetS32(20, (int)(ctx->GetS32(2) + 28304));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(18));
                    ctx->SetU64(4, (ulong)(((long)(ctx->GetS64(20)))+((long)(ctx->GetS64(0)))));
                    ctx->SetU64(5, (ulong)(((long)(ctx->GetS64(18)))+((long)(ctx->GetS64(0)))));
                    ctx->SetU64(6, (ulong)(((long)(ctx->GetS64(23)))+((long)(ctx->GetS64(0)))));
                    ctx->SetU64(31, 0x00415FE4ul);
                    ctx->SetU64(7, (ulong)(((long)(ctx->GetS64(22)))+((long)(ctx->GetS64(0)))));
                    // sub_004393B0 receives that value, the index, and registers 23 and 22.
                    // sub_00439440 then receives it, the index reread from record offset 252, and
                    // register 30.
                    sub_004393B0(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetU64(4, (ulong)(((long)(ctx->GetS64(20)))+((long)(ctx->GetS64(0)))));
                    ctx->SetU64(31, 0x00415FF4ul);
                    ctx->SetU64(6, (ulong)(((long)(ctx->GetS64(30)))+((long)(ctx->GetS64(0)))));
                    sub_00439440(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 32u));
                    bool l10 = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                    // sub_00439310 runs only when the request itself supplied a linked object at
                    // offset 32, not when one was reused from the record. It gets the index, and
                    // the block word from frame 24 in register 6.
                    if (!l10)
                    {
                        ctx->SetU64(4, (ulong)(((long)(ctx->GetS64(20)))+((long)(ctx->GetS64(0)))));
                        ctx->SetU64(31, 0x0041600Cul);
                        ctx->SetU64(5, (ulong)(((long)(ctx->GetS64(18)))+((long)(ctx->GetS64(0)))));
                        sub_00439310(ctx, ram);
                    }
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                ctx->SetU64(2, ctx->GetU64(2) & 8ul);
                // With bit 8 of the flag word clear, control goes straight to the end test with
                // request+28 in register 2.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 28u));
                }
                else
                {
                    bool l11 = ctx->GetU64(21) == ctx->GetU64(0);
                    ctx->SetU64(5, (ulong)(((long)(ctx->GetS64(21)))+((long)(ctx->GetS64(0)))));
                    // sub_00432320 receives 5832704 + 16552 and the linked object, and runs only
                    // when a linked object exists.
                    if (!l11)
                    {
                        ctx->SetS32(4, 5832704);
                        ctx->SetU64(31, 0x00416030ul);
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + 16552));
                        sub_00432320(ctx, ram);
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 20u));
                    bool l12 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 36);
                    // A nonzero request+20 word leads to the sub_004394C0 path, which needs a
                    // linked object and jumps to gt3 without one. A zero word leads to the
                    // sub_004395E8 path.
                    if (!l12)
                    {
                        bool l13 = ctx->GetU64(21) == ctx->GetU64(0);
                        ctx->SetS32(3, 36);
                        if (l13) goto gt3;
                        ctx->SetS32(4, (int)(ctx->GetS32(17) + 252));
                        long mulr5520 = (long)ctx->GetS32(18) * (long)ctx->GetS32(3);
                        ctx->LO = unchecked((ulong)(int)mulr5520); ctx->HI = unchecked((ulong)(int)(mulr5520 >> 32));
                        ctx->SetS32(3, (int)mulr5520);
                        ctx->SetS32(5, -1);
                        ctx->SetS32(16, (int)(ctx->GetS32(4) + ctx->GetS32(3)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        bool l14 = ctx->GetU64(2) != ctx->GetU64(5);
                        ctx->SetS32(20, 5832704);
                        // If record offset 252 holds -1, sub_00439668 is called and its register 2
                        // result replaces the -1 before that word is passed on.
                        if (!l14)
                        {
                            ctx->SetU64(31, 0x00416068ul);
                            ctx->SetS32(4, (int)(ctx->GetS32(20) + 28304));
                            sub_00439668(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                        }
                        // Zeroes the word at the bottom of the frame right before the call.
                        // Registers 4 to 11 carry 5832704 + 28304, the index, the record's 252
                        // word, the linked object's +24 word, registers 23, 22 and 30, and a zero.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                        ctx->SetS32(4, (int)(ctx->GetS32(20) + 28304));
                        ctx->SetU64(5, (ulong)(((long)(ctx->GetS64(18)))+((long)(ctx->GetS64(0)))));
                        ctx->SetU64(8, (ulong)(((long)(ctx->GetS64(23)))+((long)(ctx->GetS64(0)))));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        ctx->SetU64(9, (ulong)(((long)(ctx->GetS64(22)))+((long)(ctx->GetS64(0)))));
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 24u));
                        ctx->SetU64(10, (ulong)(((long)(ctx->GetS64(30)))+((long)(ctx->GetS64(0)))));
                        ctx->SetU64(31, 0x00416094ul);
                        ctx->SetU64(11, (ulong)(((long)(ctx->GetS64(0)))+((long)(ctx->GetS64(0)))));
                        sub_004394C0(ctx, ram);
                        ctx->SetS32(3, 4849664);
                        ctx->SetS32(5, (int)(ctx->GetS32(17) + 160));
                        // A pointer is read from address 4849664 + 1656, and its first word points
                        // at a table. The table's signed halfword at 32 is added to the pointer to
                        // form register 4, its word at 36 is the CallIndirect target, and register
                        // 5 holds base + 160.
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1656u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 32u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36u));
                        uint __r5836 = ctx->GetU32(3);
                        ctx->SetU64(31, 0x004160B4ul);
                        ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(__r5836, ctx, ram);
                        // __g2 is always 1, so after request+28 is loaded into register 2, control
                        // always jumps to gt4.
                        int __g2 = 1;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 28u));
                        if (__g2 != 0) goto gt4;
                    }
                    ctx->SetS32(3, (int)(ctx->GetS32(17) + 252));
                    long mulr5884 = (long)ctx->GetS32(18) * (long)ctx->GetS32(2);
                    ctx->LO = unchecked((ulong)(int)mulr5884); ctx->HI = unchecked((ulong)(int)(mulr5884 >> 32));
                    ctx->SetS32(2, (int)mulr5884);
                    ctx->SetS32(16, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    // Without a request+20 word, the record's offset-252 word is read, and a
                    // negative value goes straight to the end test.
                    if (ctx->GetS64(5) < 0L)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 28u));
                        goto gt4;
                    }
                    ctx->SetS32(4, 5832704);
                    ctx->SetU64(31, 0x004160E0ul);
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + 28304));
                    // Otherwise sub_004395E8 gets 5832704 + 28304 and that word, and afterwards
                    // the index is written back into offset 252.
                    sub_004395E8(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(18));
                    // Also reached when there is no linked object; each exit from this branch
                    // loads request+28 into register 2 for the end test.
                    gt3:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 28u));
                }
            }
            // A nonzero request+28 word triggers a second sub_003DC988/sub_003DC9A8 pair, using
            // base + 88 from frame slot 128.
            gt4:
            bool l15 = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 16 is restored before the test so it is already correct when the block is
            // skipped; the block reloads it after its own calls.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
            if (!l15)
            {
                ctx->SetS32(5, -65536);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
                ctx->SetU64(31, 0x00416100ul);
                ctx->SetU64(5, ctx->GetU64(5) | 65535ul);
                sub_003DC988(ctx, ram);
                if (!(ctx->GetU64(21) == ctx->GetU64(0)))
                {
                    ctx->SetU64(31, 0x00416110ul);
                    ctx->SetS32(4, 12);
                    // sub_003C03B0 is called with 12, and its register 2 result is filled as a
                    // 12-byte node.
                    sub_003C03B0(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 212u));
                    ctx->SetS32(5, 4);
                    ctx->SetS32(3, 36);
                    // The node gets the value 4 at offset 8, the old head from base + 212 at
                    // offset 0, and the linked object at offset 4. It is then stored at base + 212
                    // as the new head, so nodes collect newest first.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(5));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4));
                    long mulr6148 = (long)ctx->GetS32(18) * (long)ctx->GetS32(3);
                    ctx->LO = unchecked((ulong)(int)mulr6148); ctx->HI = unchecked((ulong)(int)(mulr6148 >> 32));
                    ctx->SetS32(3, (int)mulr6148);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(21));
                    ctx->SetS32(4, 5832704);
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + 28304));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 132u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 212u, ctx->GetU32(2));
                    ctx->SetS32(5, (int)(ctx->GetS32(6) + ctx->GetS32(3)));
                    // The record's offset-224 word, addressed through frame slot 132 plus
                    // index*36, is cleared, so a later call does not reuse the linked object
                    // stored there.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(0));
                    ctx->SetS32(3, (int)(ctx->GetS32(17) + ctx->GetS32(3)));
                    // Record offset 252 receives the index, and sub_00439368 then gets 5832704 +
                    // 28304 and the index.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 252u, ctx->GetU32(18));
                    ctx->SetU64(31, 0x00416154ul);
                    ctx->SetU64(5, (ulong)(((long)(ctx->GetS64(18)))+((long)(ctx->GetS64(0)))));
                    sub_00439368(ctx, ram);
                }
                ctx->SetU64(31, 0x0041615Cul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
                sub_003DC9A8(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
            }
            // Restores registers 17 to 23, 30 and the return address from the offsets used at
            // entry, then releases the 304-byte frame.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 304));
            // Passes the restored return address to RuntimeDispatcher.OnReturn; the routine's
            // results exist only in guest registers and memory.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}

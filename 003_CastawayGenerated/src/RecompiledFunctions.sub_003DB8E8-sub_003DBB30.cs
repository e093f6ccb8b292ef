/*
 * Builds and rotates 16-float blocks in guest RAM at the address in r4, working through the shared
 * CpuContext registers and a 48-byte stack frame per routine. sub_003DB8E8 and sub_003DB990 reset
 * the block to an identity pattern. They then call sub_0035D7F0 and sub_0035D600 with the same f12
 * argument and place the two results, one also negated, into a 2x2 block. sub_003DBA40 calls the
 * same pair and mixes columns 1 and 2 of every row of an existing block in place. Each of these
 * returns the block address in r2, while sub_003DBA38 and sub_003DBB30 raise r29 by 48 and
 * continue in the next routine.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.Ps2Float;
using static Castaway.Core.Ps2Mmi;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// The frame holds r31 at offset 0, r16 (128 bits) at 16, f20 at 32 and f21 at 40, all restored
    /// before return so the caller sees them unchanged.
    /// </summary>
    public static unsafe void sub_003DB8E8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports it has handled this entry, the whole body is skipped.
        if (RuntimeDispatcher.CheckEntry(0x003DB8E8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // 1065353216 is the IEEE 754 bit pattern of 1.0f; it passes through r1 into f0 so it can
        // be stored as a float word.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        Write128(ctx, ram, ((uint)((ctx->GetU32(29) + 16))), ctx->GetVec(16));
        // r16 addresses the block through both helper calls and later becomes the r2 return value,
        // since it is saved here and restored only at the end.
        ctx->SetU64(16, ((ulong)((ctx->GetU64(4) + ctx->GetU64(0)))));
        Write64(ctx, ram, ((uint)((ctx->GetU32(29) + 0))), ctx->GetU64(31));
        Write32(ctx, ram, ((uint)((ctx->GetU32(29) + 40))), ctx->GetFpuBits(21));
        Write32(ctx, ram, ((uint)((ctx->GetU32(29) + 32))), ctx->GetFpuBits(20));
        // f12 is copied to f21 so the same argument can be handed to the second helper after the
        // first has run.
        ctx->SetFpuBits(21, ctx->GetFpuBits(12));
        // Twelve zero words from r0 plus 1.0f at offsets 0, 20, 40 and 60 form an identity pattern
        // with 16 bytes per row.
        Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 4))), ctx->GetU32(0));
        Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 8))), ctx->GetU32(0));
        Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 12))), ctx->GetU32(0));
        Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 16))), ctx->GetU32(0));
        Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 24))), ctx->GetU32(0));
        Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 28))), ctx->GetU32(0));
        Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 32))), ctx->GetU32(0));
        Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 36))), ctx->GetU32(0));
        Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 44))), ctx->GetU32(0));
        Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 48))), ctx->GetU32(0));
        Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 52))), ctx->GetU32(0));
        Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 56))), ctx->GetU32(0));
        Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 60))), ctx->GetFpuBits(0));
        Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 0))), ctx->GetFpuBits(0));
        Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 20))), ctx->GetFpuBits(0));
        // r31 gets the guest address just after this call site, the value the callee passes to
        // OnReturn.
        ctx->SetU64(31, 4045136ul);
        Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 40))), ctx->GetFpuBits(0));
        sub_0035D7F0(ctx, ram);
        // The first helper's result is kept in f20 (call it A), because f0 is reused for the
        // second helper's result (B).
        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
        ctx->SetU64(31, 4045148ul);
        // Restores the argument in f12 from f21 before the second call.
        ctx->SetFpuBits(12, ctx->GetFpuBits(21));
        sub_0035D600(ctx, ram);
        // With A in f20 and B in f0, the block gets B at offsets 0 and 40, A at 32 and -A at 8;
        // for A=0.5 offset 8 holds -0.5. The rest of the identity stays.
        ctx->F[1] = Neg(ctx->F[20]);
        Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 32))), ctx->GetFpuBits(20));
        Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 0))), ctx->GetFpuBits(0));
        ctx->SetU64(2, ((ulong)((ctx->GetU64(16) + ctx->GetU64(0)))));
        Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 40))), ctx->GetFpuBits(0));
        Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 8))), ctx->GetFpuBits(1));
        // Restores the saved registers, then releases the 48-byte frame before returning to the
        // address in r31.
        ctx->SetVec(16, Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 16)))));
        ctx->SetU64(31, ((ulong)((Read64(ctx, ram, ((uint)((ctx->GetU32(29) + 0))))))));
        ctx->SetFpuBits(21, Read32(ctx, ram, ((uint)((ctx->GetU32(29) + 40)))));
        ctx->SetFpuBits(20, Read32(ctx, ram, ((uint)((ctx->GetU32(29) + 32)))));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
    }

    /// <summary>
    /// Same frame, identity reset and helper sequence as sub_003DB8E8; only where the two results
    /// land differs.
    /// </summary>
    public static unsafe void sub_003DB990(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003DB990u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        Write128(ctx, ram, ((uint)((ctx->GetU32(29) + 16))), ctx->GetVec(16));
        ctx->SetU64(16, ((ulong)((ctx->GetU64(4) + ctx->GetU64(0)))));
        Write64(ctx, ram, ((uint)((ctx->GetU32(29) + 0))), ctx->GetU64(31));
        Write32(ctx, ram, ((uint)((ctx->GetU32(29) + 40))), ctx->GetFpuBits(21));
        Write32(ctx, ram, ((uint)((ctx->GetU32(29) + 32))), ctx->GetFpuBits(20));
        ctx->SetFpuBits(21, ctx->GetFpuBits(12));
        Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 4))), ctx->GetU32(0));
        Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 8))), ctx->GetU32(0));
        Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 12))), ctx->GetU32(0));
        Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 16))), ctx->GetU32(0));
        Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 24))), ctx->GetU32(0));
        Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 28))), ctx->GetU32(0));
        Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 32))), ctx->GetU32(0));
        Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 36))), ctx->GetU32(0));
        Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 44))), ctx->GetU32(0));
        Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 48))), ctx->GetU32(0));
        Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 52))), ctx->GetU32(0));
        Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 56))), ctx->GetU32(0));
        Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 60))), ctx->GetFpuBits(0));
        Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 0))), ctx->GetFpuBits(0));
        Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 20))), ctx->GetFpuBits(0));
        ctx->SetU64(31, 4045304ul);
        Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 40))), ctx->GetFpuBits(0));
        sub_0035D7F0(ctx, ram);
        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
        ctx->SetU64(31, 4045316ul);
        ctx->SetFpuBits(12, ctx->GetFpuBits(21));
        sub_0035D600(ctx, ram);
        ctx->F[1] = Neg(ctx->F[20]);
        // Here B goes to offsets 0 and 20, A to 4 and -A to 16; for example A=1, B=0 leaves 4=1,
        // 16=-1 and zeros at 0 and 20.
        Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 4))), ctx->GetFpuBits(20));
        Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 0))), ctx->GetFpuBits(0));
        ctx->SetU64(2, ((ulong)((ctx->GetU64(16) + ctx->GetU64(0)))));
        Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 20))), ctx->GetFpuBits(0));
        Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 16))), ctx->GetFpuBits(1));
        ctx->SetVec(16, Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 16)))));
        ctx->SetU64(31, ((ulong)((Read64(ctx, ram, ((uint)((ctx->GetU32(29) + 0))))))));
        ctx->SetFpuBits(21, Read32(ctx, ram, ((uint)((ctx->GetU32(29) + 40)))));
        ctx->SetFpuBits(20, Read32(ctx, ram, ((uint)((ctx->GetU32(29) + 32)))));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
    }

    /// <summary>
    /// Raises r29 by 48, and sub_003DBA40 then lowers it by 48, so that routine's frame starts at
    /// the r29 value this entry received; the return happens inside sub_003DBA40.
    /// </summary>
    public static unsafe void sub_003DBA38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003DBA38u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        sub_003DBA40(ctx, ram);
    }

    /// <summary>
    /// Works on the existing block at r4 in place without resetting it, using the same helper pair
    /// and a frame laid out as in the routines above.
    /// </summary>
    public static unsafe void sub_003DBA40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003DBA40u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Write32(ctx, ram, ((uint)((ctx->GetU32(29) + 40))), ctx->GetFpuBits(21));
        Write128(ctx, ram, ((uint)((ctx->GetU32(29) + 16))), ctx->GetVec(16));
        ctx->SetFpuBits(21, ctx->GetFpuBits(12));
        ctx->SetU64(16, ((ulong)((ctx->GetU64(4) + ctx->GetU64(0)))));
        Write64(ctx, ram, ((uint)((ctx->GetU32(29) + 0))), ctx->GetU64(31));
        ctx->SetU64(31, 4045408ul);
        Write32(ctx, ram, ((uint)((ctx->GetU32(29) + 32))), ctx->GetFpuBits(20));
        sub_0035D7F0(ctx, ram);
        // A from the first helper stays in f20; B from the second arrives in f0.
        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
        ctx->SetU64(31, 4045420ul);
        ctx->SetFpuBits(12, ctx->GetFpuBits(21));
        sub_0035D600(ctx, ram);
        // For each row base 0, 16, 32 and 48, the words at +4 (c1) and +8 (c2) are read and
        // multiplied by A, B and -A; the r31 and f21 restores are interleaved, but every read
        // finishes before the first write.
        ctx->SetFpuBits(16, Read32(ctx, ram, ((uint)((ctx->GetU32(16) + 4)))));
        ctx->F[1] = Neg(ctx->F[20]);
        ctx->SetFpuBits(2, Read32(ctx, ram, ((uint)((ctx->GetU32(16) + 8)))));
        ctx->SetU64(2, ((ulong)((ctx->GetU64(16) + ctx->GetU64(0)))));
        ctx->F[11] = Mul(ctx->F[16], ctx->F[20]);
        ctx->SetFpuBits(3, Read32(ctx, ram, ((uint)((ctx->GetU32(16) + 24)))));
        ctx->F[9] = Mul(ctx->F[16], ctx->F[0]);
        ctx->SetFpuBits(4, Read32(ctx, ram, ((uint)((ctx->GetU32(16) + 40)))));
        ctx->SetFpuBits(16, Read32(ctx, ram, ((uint)((ctx->GetU32(16) + 20)))));
        ctx->F[13] = Mul(ctx->F[2], ctx->F[0]);
        ctx->SetFpuBits(6, Read32(ctx, ram, ((uint)((ctx->GetU32(16) + 56)))));
        ctx->F[14] = Mul(ctx->F[3], ctx->F[0]);
        ctx->F[10] = Mul(ctx->F[16], ctx->F[20]);
        ctx->SetU64(31, ((ulong)((Read64(ctx, ram, ((uint)((ctx->GetU32(29) + 0))))))));
        ctx->F[7] = Mul(ctx->F[16], ctx->F[0]);
        ctx->SetFpuBits(21, Read32(ctx, ram, ((uint)((ctx->GetU32(29) + 40)))));
        ctx->SetFpuBits(16, Read32(ctx, ram, ((uint)((ctx->GetU32(16) + 36)))));
        ctx->F[15] = Mul(ctx->F[6], ctx->F[0]);
        ctx->F[12] = Mul(ctx->F[4], ctx->F[0]);
        ctx->F[8] = Mul(ctx->F[16], ctx->F[20]);
        ctx->F[5] = Mul(ctx->F[16], ctx->F[0]);
        ctx->SetFpuBits(16, Read32(ctx, ram, ((uint)((ctx->GetU32(16) + 52)))));
        ctx->F[6] = Mul(ctx->F[6], ctx->F[1]);
        ctx->F[2] = Mul(ctx->F[2], ctx->F[1]);
        ctx->F[20] = Mul(ctx->F[16], ctx->F[20]);
        ctx->F[3] = Mul(ctx->F[3], ctx->F[1]);
        ctx->F[4] = Mul(ctx->F[4], ctx->F[1]);
        ctx->F[0] = Mul(ctx->F[16], ctx->F[0]);
        // The sums give new c1 = c1*B - c2*A and new c2 = c1*A + c2*B; with A=1, B=0, c1=2, c2=3
        // this yields c1=-3, c2=2. Writing only after all reads keeps both sums on the old values.
        ctx->F[20] = Add(ctx->F[20], ctx->F[15]);
        ctx->F[9] = Add(ctx->F[9], ctx->F[2]);
        ctx->F[11] = Add(ctx->F[11], ctx->F[13]);
        ctx->F[7] = Add(ctx->F[7], ctx->F[3]);
        // Results go back to offsets 4, 8, 20, 24, 36, 40, 52 and 56; words at 0, 12, 16, 28, 32,
        // 44, 48 and 60 keep their values.
        Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 56))), ctx->GetFpuBits(20));
        ctx->F[10] = Add(ctx->F[10], ctx->F[14]);
        Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 4))), ctx->GetFpuBits(9));
        ctx->F[5] = Add(ctx->F[5], ctx->F[4]);
        Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 8))), ctx->GetFpuBits(11));
        ctx->F[8] = Add(ctx->F[8], ctx->F[12]);
        Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 20))), ctx->GetFpuBits(7));
        ctx->F[0] = Add(ctx->F[0], ctx->F[6]);
        Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 24))), ctx->GetFpuBits(10));
        Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 36))), ctx->GetFpuBits(5));
        Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 40))), ctx->GetFpuBits(8));
        Write32(ctx, ram, ((uint)((ctx->GetU32(16) + 52))), ctx->GetFpuBits(0));
        // r31 and f21 were already restored above, so only r16 and f20 remain before the frame is
        // released.
        ctx->SetVec(16, Read128(ctx, ram, ((uint)((ctx->GetU32(29) + 16)))));
        ctx->SetFpuBits(20, Read32(ctx, ram, ((uint)((ctx->GetU32(29) + 32)))));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
    }

    /// <summary>
    /// Raises r29 by 48, then continues in sub_003DBB38 with that adjusted stack pointer and no
    /// return of its own.
    /// </summary>
    public static unsafe void sub_003DBB30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003DBB30u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        sub_003DBB38(ctx, ram);
    }
}

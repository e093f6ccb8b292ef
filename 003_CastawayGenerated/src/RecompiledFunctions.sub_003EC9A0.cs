/*
 * Fills a 48-byte block, whose address arrives in register 6, with four 12-byte float triples. The
 * inputs are an object addressed by register 4, four floats addressed by register 5, and the float
 * argument in f12. Each of four rounds builds a two-float pair on the stack from two of the source
 * floats and calls sub_003EC570 with the object, that pair and a stack triple. It then runs the
 * triple through the 3x3 block at object+224 and offsets it by the triple at object+640. The first
 * two rounds reduce the result to a negated, normalized x-y direction; the last two pass it to
 * sub_003EC798. Callee-saved registers keep the object, source, destination and float constants
 * across every call.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 holds the object address, register 5 the four-float source, register 6 the
    /// 48-byte destination, and f12 the float argument. Results leave only through the destination
    /// and through memory that callees write. Register 0 always reads as zero, so each "x +
    /// GetU64(0)" below is a plain register copy.
    /// </summary>
    public static unsafe void sub_003EC9A0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true, the body is skipped before the stack pointer moves, so
        // nothing has to be undone on that path.
        if (RuntimeDispatcher.CheckEntry(0x3EC9A0u, ctx, ram))
            return;
        // Reserves a 272-byte frame. sp+0..7 holds the pair passed to sub_003EC570 and sp+16..27
        // the working point. sp+32..43 stages each output record, sp+48..107 holds scratch triples
        // and sp+112 the return address. sp+128..223 holds six saved 128-bit registers and
        // sp+224..259 five saved float registers.
        ctx->SetS32(29, ctx->GetS32(29) + -272);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 176u), ctx->GetVec(18));
        // Register 18 keeps the object pointer for the whole body. It can survive the calls only
        // because it is callee-saved and its caller's value was stored just above.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 208u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetVec(21));
        // Register 4 is built in two steps; with the adjustment below it becomes 5242880 - 440 =
        // 5242440, the address handed to the first sub_00402CF8 call.
        ctx->SetS32(4, 5242880);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 248u), ctx->GetFpuBits(23));
        // Register 16 keeps the source pointer. All four source floats are read through it before
        // it is reused as sp+32 near the end.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 192u), ctx->GetVec(17));
        // f23 keeps the float argument, because f12 is an argument register and is reloaded from
        // f23 before each sub_003EC798 call.
        ctx->SetFpuBits(23, ctx->GetFpuBits(12));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 160u), ctx->GetVec(19));
        // Register 21 keeps the destination; records are written to +0, +12, +24 and +36, so the
        // destination needs at least 48 bytes.
        ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144u), ctx->GetVec(20));
        // The later sub_00402CF8 calls receive 5242400, 5242408, 5242416, 5242424 and 5242432 in
        // register 4, each built the same way from 5242880.
        ctx->SetS32(4, ctx->GetS32(4) + -440);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 240u), ctx->GetFpuBits(22));
        // Register 17 points at object+224, read as a 3x3 matrix whose rows start 16 bytes apart,
        // at +0, +16 and +32, with columns at +0, +4 and +8.
        ctx->SetS32(17, ctx->GetS32(18) + 224);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 232u), ctx->GetFpuBits(21));
        // Register 19 points at object+640, a triple added to the point after each matrix product
        // and used again in the difference of the first two rounds.
        ctx->SetS32(19, ctx->GetS32(18) + 640);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 224u), ctx->GetFpuBits(20));
        // The return address is saved at sp+112 and restored from there before the final
        // dispatcher call, because every call below overwrites register 31.
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetU64(31));
        // Before each call register 31 is loaded with the address that follows the call, in the
        // way a jump-and-link would set it.
        ctx->SetU64(31, 0x3EC9F8u);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 256u), ctx->GetFpuBits(24));
        sub_00402CF8(ctx, ram);
        // 1056964608 is the bit pattern of 0.5f; f22 keeps this constant for all four rounds
        // because it is callee-saved.
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(22, ctx->GetU32(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u)));
        // Register 20 holds sp+16, the working point passed in register 6 to every sub_003EC570
        // and sub_003EC798 call.
        ctx->SetS32(20, (ctx->GetS32(29) + 16));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // f20 = 0.5 * src[1], held in a callee-saved register so the second round can form its
        // pair without reading src[1] again.
        ctx->F[20] = Ps2Float.Mul(ctx->F[0], ctx->F[22]);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // The second float of the round-one pair is src[0]; sp+4 keeps it through round two as
        // well.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4u), ctx->GetFpuBits(1));
        ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
        // The first float is 0.5 + 0.5*src[1], while round two uses 0.5 - 0.5*src[1]. For src[1] =
        // 0.2 that gives 0.6 here and 0.4 there; -1 and 1 map to 0 and 1.
        ctx->F[0] = Ps2Float.Add(ctx->F[20], ctx->F[22]);
        ctx->SetU64(31, 0x3ECA2Cu);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), ctx->GetFpuBits(0));
        // The call receives register 4 = object, 5 = sp (the pair) and 6 = sp+16. The three floats
        // at sp+16, +20 and +24 are read right after it as this round's point.
        sub_003EC570(ctx, ram);
        ctx->SetFpuBits(11, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 16u)));
        ctx->SetS32(4, 5242880);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4u)));
        ctx->SetS32(4, ctx->GetS32(4) + -480);
        ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 20u)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8u)));
        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 24u)));
        // This reads object+224 itself, the same address as register 17, so it is the first entry
        // of matrix row 0.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 224u)));
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 20u)));
        // The products form the row vector (x, y, z) from sp+16, +20, +24 times the matrix. f0 =
        // x*m00 + y*m10 + z*m20, f2 uses column 1 and f1 column 2. An identity matrix leaves (x,
        // y, z) unchanged.
        ctx->F[2] = Ps2Float.Mul(ctx->F[7], ctx->F[2]);
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 32u)));
        ctx->F[11] = Ps2Float.Mul(ctx->F[10], ctx->F[11]);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 36u)));
        ctx->F[0] = Ps2Float.Mul(ctx->F[7], ctx->F[0]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 40u)));
        ctx->F[9] = Ps2Float.Mul(ctx->F[10], ctx->F[9]);
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 24u)));
        ctx->F[1] = Ps2Float.Mul(ctx->F[7], ctx->F[1]);
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 640u)));
        ctx->F[8] = Ps2Float.Mul(ctx->F[10], ctx->F[8]);
        ctx->F[4] = Ps2Float.Mul(ctx->F[5], ctx->F[4]);
        ctx->F[3] = Ps2Float.Mul(ctx->F[5], ctx->F[3]);
        ctx->F[6] = Ps2Float.Mul(ctx->F[5], ctx->F[6]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[11]);
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[9]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[8]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[6]);
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[4]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
        // x is offset by the first float of object+640 here; y and z receive the other two offsets
        // below, once f0 is free to load them.
        ctx->F[7] = Ps2Float.Add(ctx->F[7], ctx->F[12]);
        // The matrix product is stored twice, at sp+48 and at sp+64, in x, y, z order from f0, f2,
        // f1.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 52u), ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 56u), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 68u), ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 72u), ctx->GetFpuBits(1));
        // sp+16 now holds the untransformed x plus its offset, not the matrix product. sp+20 and
        // sp+24 follow below with their offsets.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetFpuBits(7));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetFpuBits(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 4u)));
        ctx->F[10] = Ps2Float.Add(ctx->F[10], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 20u), ctx->GetFpuBits(10));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 8u)));
        ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[0]);
        ctx->SetU64(31, 0x3ECAE0u);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 24u), ctx->GetFpuBits(5));
        // This is the call that gets 5242400. The offset point at sp+16 is read back from memory
        // afterwards rather than taken from registers.
        sub_00402CF8(ctx, ram);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 4u)));
        // Register 2 is set to sp+80, the triple that the branch below scales in place through it.
        ctx->SetS32(2, (ctx->GetS32(29) + 80));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 8u)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 640u)));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 20u)));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 24u)));
        // For each axis this computes object+640 minus the offset point at sp+16 and stores the
        // result at sp+96..107 in x, y, z order.
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[5]);
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[4]);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 100u), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 104u), ctx->GetFpuBits(2));
        // The left/right doubleword pair loads the 8 bytes at sp+96..103 into register 3 whatever
        // their alignment, and the following word read takes the third float. Together they copy
        // the 12-byte triple to sp+80.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (ctx->GetU32(29) + 103u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, (ctx->GetU32(29) + 96u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 104u)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (ctx->GetU32(29) + 87u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (ctx->GetU32(29) + 80u));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 88u), ctx->GetU32(4));
        // The z slot of the copy ends as zero, because register 0 reads zero and its write comes
        // last. The length below therefore depends only on x and y.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 88u), ctx->GetU32(0));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 80u)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 84u)));
        ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
        // f21 takes that zero word and serves as 0.0f in the comparison. The second round writes
        // f21 into its own z slot and compares against it again.
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 88u)));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
        // Length of (x, y); for x = 3 and y = 4 this is sqrt(9 + 16) = 5.
        ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
        // An exactly zero length skips the scaling, so a zero vector stays as it is instead of
        // being divided by zero. The comparison result also remains stored in the context.
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[21]);
        var bc0 = ctx->Cop1Condition;
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 80u)));
        if (!bc0)
        {
            // 1065353216 is the bit pattern of 1.0f, so f2 becomes 1/length. For length 5 that is
            // 0.2, and (3, 4, 0) becomes (0.6, 0.8, 0).
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(2, ctx->GetU32(1));
            ctx->F[2] = Ps2Float.Div(ctx->F[2], ctx->F[1]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[2]);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetFpuBits(0));
            // These scale the y and z slots of the same triple at sp+80 in place; z stays zero.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4u)));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8u)));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 4u), ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 8u), ctx->GetFpuBits(0));
            // f2 is reloaded so that both paths continue with the current x of sp+80 in f2.
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 80u)));
        }
        // f3 = 0.5 - 0.5*src[1], the first float of the round-two pair, computed while f20 still
        // holds 0.5*src[1].
        ctx->F[3] = Ps2Float.Sub(ctx->F[22], ctx->F[20]);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 84u)));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 88u)));
        // Negates the direction, so (0.6, 0.8) becomes (-0.6, -0.8) in x and y; the z value is
        // replaced below.
        ctx->F[2] = Ps2Float.Neg(ctx->F[2]);
        ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
        ctx->SetS32(1, 1065353216);
        // f24 = 1.0f, kept in a callee-saved register as the numerator of the second
        // normalization.
        ctx->SetFpuBits(24, ctx->GetU32(1));
        ctx->F[1] = Ps2Float.Neg(ctx->F[1]);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // f20 is reused to hold the float argument minus 1; an argument of 2.5 gives 1.5 as the z
        // of both direction records.
        ctx->F[20] = Ps2Float.Sub(ctx->F[23], ctx->F[24]);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 100u), ctx->GetFpuBits(0));
        ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 104u), ctx->GetFpuBits(1));
        // The negated triple is copied to sp+32, and its z slot is then overwritten with f20.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (ctx->GetU32(29) + 103u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, (ctx->GetU32(29) + 96u));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 104u)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (ctx->GetU32(29) + 39u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, (ctx->GetU32(29) + 32u));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 40u), ctx->GetU32(8));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 40u), ctx->GetFpuBits(20));
        // The staged 12 bytes at sp+32 are copied to destination+0..11, the first output record.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (ctx->GetU32(29) + 39u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, (ctx->GetU32(29) + 32u));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 40u)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (ctx->GetU32(21) + 7u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, (ctx->GetU32(21)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21) + 8u), ctx->GetU32(8));
        ctx->SetU64(31, 0x3ECC10u);
        // The round-two pair is sp+0 = 0.5 - 0.5*src[1], while sp+4 still holds src[0].
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), ctx->GetFpuBits(3));
        // The argument registers were loaded just above with the object in 4, sp in 5 and sp+16 in
        // 6, the same as the first call.
        sub_003EC570(ctx, ram);
        // Repeats the matrix product and the offset by object+640 on the new point; the
        // sub_00402CF8 call that follows gets 5242408.
        ctx->SetFpuBits(11, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 16u)));
        ctx->SetS32(4, 5242880);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4u)));
        ctx->SetS32(4, ctx->GetS32(4) + -472);
        ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 20u)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8u)));
        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 24u)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 224u)));
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 20u)));
        ctx->F[2] = Ps2Float.Mul(ctx->F[7], ctx->F[2]);
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 32u)));
        ctx->F[11] = Ps2Float.Mul(ctx->F[10], ctx->F[11]);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 36u)));
        ctx->F[0] = Ps2Float.Mul(ctx->F[7], ctx->F[0]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 40u)));
        ctx->F[9] = Ps2Float.Mul(ctx->F[10], ctx->F[9]);
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 24u)));
        ctx->F[1] = Ps2Float.Mul(ctx->F[7], ctx->F[1]);
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 640u)));
        ctx->F[8] = Ps2Float.Mul(ctx->F[10], ctx->F[8]);
        ctx->F[4] = Ps2Float.Mul(ctx->F[5], ctx->F[4]);
        ctx->F[3] = Ps2Float.Mul(ctx->F[5], ctx->F[3]);
        ctx->F[6] = Ps2Float.Mul(ctx->F[5], ctx->F[6]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[11]);
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[9]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[8]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[6]);
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[4]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
        ctx->F[7] = Ps2Float.Add(ctx->F[7], ctx->F[12]);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 52u), ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 56u), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 68u), ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 72u), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetFpuBits(7));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetFpuBits(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 4u)));
        ctx->F[10] = Ps2Float.Add(ctx->F[10], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 20u), ctx->GetFpuBits(10));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 8u)));
        ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[0]);
        ctx->SetU64(31, 0x3ECCC4u);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 24u), ctx->GetFpuBits(5));
        sub_00402CF8(ctx, ram);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 4u)));
        // Register 2 now points at sp+48. The difference is staged at sp+64 and then copied over
        // sp+48, replacing the matrix product stored there.
        ctx->SetS32(2, (ctx->GetS32(29) + 48));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 8u)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 640u)));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 20u)));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 24u)));
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[5]);
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[4]);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 68u), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 72u), ctx->GetFpuBits(2));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (ctx->GetU32(29) + 71u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (ctx->GetU32(29) + 64u));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 72u)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (ctx->GetU32(29) + 55u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (ctx->GetU32(29) + 48u));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 56u), ctx->GetU32(5));
        // The z slot is set from f21, which this function has not written since loading the zero
        // into it.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 56u), ctx->GetFpuBits(21));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 52u)));
        ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
        ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
        // Same zero-length test as the first round; a zero x-y length leaves the triple unscaled.
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[21]);
        var bc1 = ctx->Cop1Condition;
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 48u)));
        if (!bc1)
        {
            // The constant 1.0 is taken from f24 here instead of being rebuilt from its bit
            // pattern.
            ctx->F[2] = Ps2Float.Div(ctx->F[24], ctx->F[1]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[2]);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4u)));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8u)));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 4u), ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 8u), ctx->GetFpuBits(0));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 48u)));
        }
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 52u)));
        ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 56u)));
        // The negated direction is staged at sp+64, then copied to sp+32 with z from f20 (argument
        // minus 1).
        ctx->F[2] = Ps2Float.Neg(ctx->F[2]);
        ctx->F[1] = Ps2Float.Neg(ctx->F[1]);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 68u), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 72u), ctx->GetFpuBits(0));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (ctx->GetU32(29) + 71u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, (ctx->GetU32(29) + 64u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 72u)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (ctx->GetU32(29) + 39u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (ctx->GetU32(29) + 32u));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 40u), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 40u), ctx->GetFpuBits(20));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (ctx->GetU32(29) + 39u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, (ctx->GetU32(29) + 32u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 40u)));
        // Copies the staged record at sp+32 to destination+12..23, the second output record.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (ctx->GetU32(21) + 19u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (ctx->GetU32(21) + 12u));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21) + 20u), ctx->GetU32(2));
        // Round three reads src[3] and src[2]; these are the last reads through register 16 before
        // it is reused.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12u)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 8u)));
        // f20 is overwritten with 0.5*src[3], ending the use of argument minus 1. The pair becomes
        // (0.5 - 0.5*src[3], src[2]).
        ctx->F[20] = Ps2Float.Mul(ctx->F[0], ctx->F[22]);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4u), ctx->GetFpuBits(1));
        ctx->F[0] = Ps2Float.Sub(ctx->F[22], ctx->F[20]);
        ctx->SetU64(31, 0x3ECDF0u);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), ctx->GetFpuBits(0));
        // Registers 4, 5 and 6 still hold the object, sp and sp+16 from the setup before the
        // previous call.
        sub_003EC570(ctx, ram);
        ctx->SetFpuBits(11, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 16u)));
        ctx->SetS32(4, 5242880);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4u)));
        ctx->SetS32(4, ctx->GetS32(4) + -464);
        ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 20u)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8u)));
        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 24u)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 224u)));
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 20u)));
        // Same transform and offset as the earlier rounds; the sub_00402CF8 call that follows gets
        // 5242416.
        ctx->F[2] = Ps2Float.Mul(ctx->F[7], ctx->F[2]);
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 32u)));
        ctx->F[11] = Ps2Float.Mul(ctx->F[10], ctx->F[11]);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 36u)));
        ctx->F[0] = Ps2Float.Mul(ctx->F[7], ctx->F[0]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 40u)));
        ctx->F[9] = Ps2Float.Mul(ctx->F[10], ctx->F[9]);
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 24u)));
        ctx->F[1] = Ps2Float.Mul(ctx->F[7], ctx->F[1]);
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 640u)));
        ctx->F[8] = Ps2Float.Mul(ctx->F[10], ctx->F[8]);
        ctx->F[4] = Ps2Float.Mul(ctx->F[5], ctx->F[4]);
        ctx->F[3] = Ps2Float.Mul(ctx->F[5], ctx->F[3]);
        ctx->F[6] = Ps2Float.Mul(ctx->F[5], ctx->F[6]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[11]);
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[9]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[8]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[6]);
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[4]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
        ctx->F[7] = Ps2Float.Add(ctx->F[7], ctx->F[12]);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 52u), ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 56u), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetFpuBits(7));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 68u), ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 72u), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetFpuBits(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 4u)));
        ctx->F[10] = Ps2Float.Add(ctx->F[10], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 20u), ctx->GetFpuBits(10));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 8u)));
        ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[0]);
        ctx->SetU64(31, 0x3ECEA4u);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 24u), ctx->GetFpuBits(5));
        sub_00402CF8(ctx, ram);
        // Register 16 becomes sp+32, which is passed in register 5 to both sub_003EC798 calls.
        ctx->SetS32(16, (ctx->GetS32(29) + 32));
        // f12 is set from f23, so sub_003EC798 receives the original float argument.
        ctx->SetFpuBits(12, ctx->GetFpuBits(23));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x3ECEBCu);
        ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
        // Called with the object, sp+32 and sp+16. The 12 bytes at sp+32 after this call become
        // the third record.
        sub_003EC798(ctx, ram);
        // The round-four pair is 0.5 + 0.5*src[3], computed from f20 while src[2] is still at
        // sp+4.
        ctx->F[0] = Ps2Float.Add(ctx->F[20], ctx->F[22]);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (ctx->GetU32(29) + 39u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, (ctx->GetU32(29) + 32u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 40u)));
        // Copies sp+32..43 to destination+24..35.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (ctx->GetU32(21) + 31u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (ctx->GetU32(21) + 24u));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21) + 32u), ctx->GetU32(2));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x3ECEECu);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), ctx->GetFpuBits(0));
        sub_003EC570(ctx, ram);
        // The same matrix product with different register roles: f6 holds x and f7/f8 carry row 1
        // and row 2 of column 2. The three sums are the same as in the other rounds.
        ctx->SetFpuBits(11, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 16u)));
        ctx->SetS32(4, 5242880);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4u)));
        ctx->SetS32(4, ctx->GetS32(4) + -456);
        ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 20u)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8u)));
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 24u)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 224u)));
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 20u)));
        ctx->F[2] = Ps2Float.Mul(ctx->F[6], ctx->F[2]);
        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 40u)));
        ctx->F[11] = Ps2Float.Mul(ctx->F[10], ctx->F[11]);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 32u)));
        ctx->F[9] = Ps2Float.Mul(ctx->F[10], ctx->F[9]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 36u)));
        ctx->F[7] = Ps2Float.Mul(ctx->F[10], ctx->F[7]);
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 24u)));
        ctx->F[0] = Ps2Float.Mul(ctx->F[6], ctx->F[0]);
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 640u)));
        ctx->F[1] = Ps2Float.Mul(ctx->F[6], ctx->F[1]);
        ctx->F[4] = Ps2Float.Mul(ctx->F[5], ctx->F[4]);
        ctx->F[3] = Ps2Float.Mul(ctx->F[5], ctx->F[3]);
        ctx->F[8] = Ps2Float.Mul(ctx->F[5], ctx->F[8]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[11]);
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[9]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[7]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[3]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[8]);
        ctx->F[6] = Ps2Float.Add(ctx->F[6], ctx->F[12]);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 52u), ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 56u), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 68u), ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 72u), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetFpuBits(6));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetFpuBits(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 4u)));
        ctx->F[10] = Ps2Float.Add(ctx->F[10], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 20u), ctx->GetFpuBits(10));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 8u)));
        ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[0]);
        ctx->SetU64(31, 0x3ECFA0u);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 24u), ctx->GetFpuBits(5));
        // Register 4 here is 5242424.
        sub_00402CF8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 0x3ECFB4u);
        ctx->SetFpuBits(12, ctx->GetFpuBits(23));
        // f12 is reset from f23 because the previous calls may have changed it, so the second
        // sub_003EC798 call also receives the original argument.
        sub_003EC798(ctx, ram);
        // Register 4 is built in two steps around the copy below: 5242880 - 448 = 5242432, used by
        // the final sub_00402CF8 call.
        ctx->SetS32(4, 5242880);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (ctx->GetU32(29) + 39u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, (ctx->GetU32(29) + 32u));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 40u)));
        // Copies sp+32..43 after the second sub_003EC798 call to destination+36..47, the fourth
        // record.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (ctx->GetU32(21) + 43u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, (ctx->GetU32(21) + 36u));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21) + 44u), ctx->GetU32(6));
        ctx->SetU64(31, 0x3ECFD8u);
        ctx->SetS32(4, ctx->GetS32(4) + -448);
        sub_00402CF8(ctx, ram);
        // Restores the six 128-bit registers, the return address and f20..f24 from the slots
        // written at entry. Register 16 gets back its caller value after its reuse as sp+32.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 208u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 192u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 176u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 112u)));
        ctx->SetFpuBits(24, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 256u)));
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 248u)));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 240u)));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 232u)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 224u)));
        // Releases the 272-byte frame, matching the subtraction at entry.
        ctx->SetS32(29, (ctx->GetS32(29) + 272));
        // Control returns through the dispatcher using the restored return address; the C# method
        // itself returns nothing.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

/*
 * Takes the first two floats of the direction between two 3-float points, turns it a quarter turn
 * and normalizes it. It then uses a 64-byte stack block, filled by sub_003DB680 and then passed to
 * sub_003C7C98 and sub_003DBCF0, to transform the reversed direction and normalize the result. The
 * function scales that unit vector by the third argument's float at +12 and adds it to the third
 * argument's first three floats, giving a point kept at sp+112. A float comparison picks one of
 * two outcomes: sub_00345978 acts on that point, or the point is copied into the second argument's
 * three floats. The results of sub_0030D450 and sub_00345978 then decide whether sub_0030B328 and
 * sub_0030AF80 run. Arguments arrive in r4, r5 and r6 and are held in r18, r20 and r17 across
 * every call.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.Ps2Float;
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Works on the shared CPU context and emulated RAM. All values pass through numbered registers
    /// and a 320-byte stack frame, so the offsets below must stay in step with the prologue and
    /// epilogue.
    /// </summary>
    public static unsafe void sub_00309A78(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher takes this entry, the method returns before any register or stack
        // slot changes.
        if (RuntimeDispatcher.CheckEntry(0x309A78u, ctx, ram)) return;
        // Adding 4294966976u wraps to subtracting 320. Bytes 176..307 of the frame hold saved
        // registers and bytes 0..175 are scratch; the frame is released at the end.
        ctx[0].SetS32(29, (int)((uint)ctx->GetS32(29) + 4294966976u));
        // Registers 16..21 (128 bits each), r31 and f20..f22 are saved because this method reuses
        // them. The epilogue reads each one back from the same offset, so an offset changed on one
        // side must change on the other.
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 240u, ctx[0].GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 256u, ctx[0].GetVec(17));
        // Adding r0, which reads as zero, makes this a plain copy: r18 keeps the first argument
        // for the whole method.
        ctx[0].SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 208u, ctx[0].GetVec(20));
        // r4 now points at sp+0, so sub_003DB680 receives the scratch block that is later read as
        // four rows of 16 bytes.
        ctx[0].SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 304u, ctx[0].GetFpuBits(22));
        ctx[0].SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 296u, ctx[0].GetFpuBits(21));
        ctx[0].SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 272u, ctx[0].GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 224u, ctx[0].GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 192u, ctx[0].GetVec(21));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 176u, ctx->GetU64(31));
        // r31 is loaded before every call here. The caller's value was saved at sp+176 just above
        // and is restored for OnReturn.
        ctx[0].SetS64(31, 3185336L);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 288u, ctx[0].GetFpuBits(20));
        sub_003DB680(ctx, ram);
        // r2 is the word stored at the first argument. f22 is the second argument's float at +8;
        // it lives in a saved register so it survives the calls and can be handed to sub_0030B328
        // as f12.
        ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));
        ctx[0].SetFpuBits(22, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(20) + 8u));
        // The points at r2+172 and r2+184 give dx=[184]-[172], dy=[188]-[176] and dz=[192]-[180].
        // For example, (1,2,3) and (4,6,3) give (3,4,0).
        ctx[0].SetS32(3, (int)((uint)ctx->GetS32(2) + 184u));
        ctx[0].SetS32(4, (int)((uint)ctx->GetS32(2) + 172u));
        ctx[0].SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 4u));
        ctx[0].SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 4u));
        ctx[0].SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 184u));
        ref var femit2 = ref ctx->F[2]; femit2 = Ps2Float.Sub(femit2, ctx->F[0]);
        ctx[0].SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 172u));
        ctx[0].SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 8u));
        ctx[0].SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 8u));
        ref var femit5 = ref ctx->F[4]; femit5 = Ps2Float.Sub(ctx->F[1], femit5);
        ref var femit6 = ref ctx->F[5]; femit6 = Ps2Float.Neg(ctx->F[2]);
        // sp+64..72 receive (dx,dy,dz) and sp+80..88 receive (-dx,-dy,0). The zero at sp+88 comes
        // from r0.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 68u, ctx[0].GetFpuBits(2));
        ref var ffirst8 = ref ctx->F[0]; ffirst8 = Ps2Float.Sub(ffirst8, ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 88u, ctx->GetU32(0));
        ref var femit11 = ref ctx->F[3]; femit11 = Ps2Float.Neg(ctx->F[4]);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 64u, ctx[0].GetFpuBits(4));
        ref var femit13 = ref ctx->F[2]; femit13 = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
        // sp+88 holds a zero word, so f21 becomes 0.0 and serves as the zero operand for the
        // length tests at 58 and 149.
        ctx[0].SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 88u));
        ref var femit15 = ref ctx->F[1]; femit15 = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 72u, ctx[0].GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 80u, ctx[0].GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 84u, ctx[0].GetFpuBits(5));
        // sp+112..120 receive (-dy,dx,0). f2 becomes its length, the square root of dy²+dx²; with
        // d=(3,4,0) the vector is (-4,3,0) and its length is 5.
        ref var femit19 = ref ctx->F[2]; femit19 = Ps2Float.Add(femit19, ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 112u, ctx[0].GetFpuBits(5));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 116u, ctx[0].GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 120u, ctx->GetU32(0));
        ref var femit23 = ref ctx->F[2]; femit23 = Ps2Float.Sqrt(femit23);
        ctx[0].Cop1Condition = Ps2Float.CompareEq(ctx->F[2], ctx->F[21]);
        bool fc25 = (bool)(ctx[0].Cop1Condition);
        ctx[0].SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 112u));
        // The vector is normalized only when its length is not 0.0. A zero length implies dx=dy=0,
        // so the vector is already all zero and no division by zero happens.
        if (!fc25) {
        // 1065353216 is the bit pattern of 1.0f, so f0 becomes 1/length. The example gives
        // (-0.8,0.6,0), and sp+120 stays 0.
        ctx[0].SetS32(1, 1065353216);
        ctx[0].SetFpuBits(0, (uint)ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 120u, ctx[0].GetFpuBits(21));
        ref var ffirst31 = ref ctx->F[0]; ffirst31 = Ps2Float.Div(ffirst31, ctx->F[2]);
        ref var femit32 = ref ctx->F[1]; femit32 = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
        ref var ffirst33 = ref ctx->F[0]; ffirst33 = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 116u, ctx[0].GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 112u, ctx[0].GetFpuBits(0));
        ctx[0].SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 112u));
        }
        // r16 points at the vector at sp+112. A copy at sp+96..104 goes to sub_003C7C98 as r5,
        // with r4 again at the block at sp+0.
        ctx[0].SetS32(16, (int)((uint)ctx->GetS32(29) + 112u));
        ctx[0].SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 20u));
        ctx[0].SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 96u, ctx[0].GetFpuBits(0));
        ctx[0].SetS32(5, (int)((uint)ctx->GetS32(29) + 96u));
        // The float constant is built in two steps: the first value sets the upper bits, then the
        // low 16 bits are ORed in. It stays in f20 for both scalings at 81 and 90.
        ctx[0].SetS32(1, 1015939072);
        ctx[0].SetS64(1, (long)((ulong)ctx->GetU64(1) | 64054ul));
        ctx[0].SetFpuBits(20, (uint)ctx->GetU32(1));
        ctx[0].SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 4u));
        // f12 for sub_003C7C98 is the third argument's float at +20 times the f20 constant.
        ref var ffirst45 = ref ctx->F[12]; ffirst45 = Ps2Float.Mul(ffirst45, ctx->F[20]);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 100u, ctx[0].GetFpuBits(1));
        ctx[0].SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 8u));
        ctx[0].SetS64(31, 3185576L);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 104u, ctx[0].GetFpuBits(0));
        sub_003C7C98(ctx, ram);
        // sub_003DBCF0 gets the same block at sp+0, with f12 set to the third argument's float at
        // +16 times f20.
        ctx[0].SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 16u));
        ctx[0].SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx[0].SetS64(31, 3185592L);
        ref var ffirst52 = ref ctx->F[12]; ffirst52 = Ps2Float.Mul(ffirst52, ctx->F[20]);
        sub_003DBCF0(ctx, ram);
        // The vector v=(-dx,-dy,0) at sp+80 is transformed as v0*row0 + v1*row1 + v2*row2 + row3.
        // Rows start at sp+0, 16, 32 and 48, and the first three floats of each are used. With
        // identity rows and a zero last row, (-3,-4,0) comes out unchanged.
        ctx[0].SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 80u));
        ctx[0].SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29)));
        ctx[0].SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 4u));
        ctx[0].SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 84u));
        ref var ffirst58 = ref ctx->F[2]; ffirst58 = Ps2Float.Mul(ctx->F[0], ffirst58);
        ctx[0].SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 8u));
        ref var ffirst59 = ref ctx->F[1]; ffirst59 = Ps2Float.Mul(ctx->F[0], ffirst59);
        ctx[0].SetFpuBits(8, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 16u));
        ctx[0].SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 20u));
        ref var ffirst63 = ref ctx->F[0]; ffirst63 = Ps2Float.Mul(ffirst63, ctx->F[3]);
        ctx[0].SetFpuBits(9, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 24u));
        ref var femit64 = ref ctx->F[8]; femit64 = Ps2Float.Mul(ctx->F[5], ctx->F[8]);
        ref var femit65 = ref ctx->F[6]; femit65 = Ps2Float.Mul(ctx->F[5], ctx->F[6]);
        ctx[0].SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 88u));
        ref var femit67 = ref ctx->F[5]; femit67 = Ps2Float.Mul(ctx->F[5], ctx->F[9]);
        ctx[0].SetFpuBits(7, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 32u));
        ctx[0].SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 40u));
        ref var femit69 = ref ctx->F[2]; femit69 = Ps2Float.Add(femit69, ctx->F[8]);
        ctx[0].SetFpuBits(9, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 36u));
        ref var femit71 = ref ctx->F[7]; femit71 = Ps2Float.Mul(ctx->F[4], ctx->F[7]);
        ref var femit72 = ref ctx->F[3]; femit72 = Ps2Float.Mul(ctx->F[4], ctx->F[3]);
        ctx[0].SetFpuBits(8, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 48u));
        ref var femit74 = ref ctx->F[1]; femit74 = Ps2Float.Add(femit74, ctx->F[6]);
        ref var ffirst75 = ref ctx->F[0]; ffirst75 = Ps2Float.Add(ffirst75, ctx->F[5]);
        ctx[0].SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 52u));
        ref var femit77 = ref ctx->F[4]; femit77 = Ps2Float.Mul(ctx->F[4], ctx->F[9]);
        ctx[0].SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 56u));
        ref var femit79 = ref ctx->F[2]; femit79 = Ps2Float.Add(femit79, ctx->F[7]);
        ref var ffirst80 = ref ctx->F[0]; ffirst80 = Ps2Float.Add(ffirst80, ctx->F[3]);
        ref var femit81 = ref ctx->F[1]; femit81 = Ps2Float.Add(femit81, ctx->F[4]);
        ref var femit82 = ref ctx->F[2]; femit82 = Ps2Float.Add(femit82, ctx->F[8]);
        ref var ffirst83 = ref ctx->F[0]; ffirst83 = Ps2Float.Add(ffirst83, ctx->F[5]);
        ref var femit84 = ref ctx->F[1]; femit84 = Ps2Float.Add(femit84, ctx->F[6]);
        // The transformed vector goes to sp+112..120. It is then moved 12 bytes to sp+80..88: the
        // left/right double pair carries bytes 0..7 through r2, and one word carries bytes 8..11.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 112u, ctx[0].GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 120u, ctx[0].GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 116u, ctx[0].GetFpuBits(1));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(29) + 119u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(29) + 112u);
        ctx[0].SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 120u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(29) + 87u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(29) + 80u);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 88u, ctx->GetU32(3));
        ctx[0].SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 80u));
        ctx[0].SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 84u));
        ref var ffirst95 = ref ctx->F[0]; ffirst95 = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
        ctx[0].SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 88u));
        ref var femit96 = ref ctx->F[1]; femit96 = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
        // The vector is also written to sp+128..136, which is overwritten with the normalized form
        // when the length is not zero. For example, (-3,-4,0) becomes (-0.6,-0.8,0).
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 112u, ctx[0].GetFpuBits(4));
        ref var femit98 = ref ctx->F[2]; femit98 = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 116u, ctx[0].GetFpuBits(5));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 120u, ctx[0].GetFpuBits(3));
        ref var ffirst100 = ref ctx->F[0]; ffirst100 = Ps2Float.Add(ffirst100, ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 128u, ctx[0].GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 132u, ctx[0].GetFpuBits(5));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 136u, ctx[0].GetFpuBits(3));
        ref var femit104 = ref ctx->F[1]; femit104 = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        ref var femit105 = ref ctx->F[1]; femit105 = Ps2Float.Sqrt(femit105);
        ctx[0].Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[21]);
        bool fc107 = (bool)(ctx[0].Cop1Condition);
        // r21 is set before the branch, so both paths keep sp+112 as the pointer to the point
        // built below.
        ctx[0].SetU64(21, ctx->GetU64(16) + ctx->GetU64(0));
        if (!fc107) {
        // The same 1/length method is used here, with the results written back in the order z, x,
        // y to offsets 136, 128 and 132.
        ctx[0].SetS32(1, 1065353216);
        ctx[0].SetFpuBits(0, (uint)ctx->GetU32(1));
        ref var ffirst113 = ref ctx->F[0]; ffirst113 = Ps2Float.Div(ffirst113, ctx->F[1]);
        ref var femit114 = ref ctx->F[1]; femit114 = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
        ref var femit115 = ref ctx->F[2]; femit115 = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
        ref var ffirst116 = ref ctx->F[0]; ffirst116 = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 136u, ctx[0].GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 128u, ctx[0].GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 132u, ctx[0].GetFpuBits(0));
        }
        // The unit vector is scaled by the third argument's float at +12 (stored at sp+160..168)
        // and added to its floats at +0..+8 (stored at sp+144..152). With base (10,0,0), scale 5
        // and direction (-0.6,-0.8,0), the point is (7,-4,0).
        ctx[0].SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 12u));
        ctx[0].SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx[0].SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 128u));
        ctx[0].SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 132u));
        ctx[0].SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 136u));
        ref var ffirst126 = ref ctx->F[3]; ffirst126 = Ps2Float.Mul(ffirst126, ctx->F[1]);
        ref var ffirst127 = ref ctx->F[4]; ffirst127 = Ps2Float.Mul(ffirst127, ctx->F[1]);
        ctx[0].SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)));
        ref var ffirst129 = ref ctx->F[5]; ffirst129 = Ps2Float.Mul(ffirst129, ctx->F[1]);
        ctx[0].SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 4u));
        ctx[0].SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 8u));
        ref var femit132 = ref ctx->F[2]; femit132 = Ps2Float.Add(femit132, ctx->F[3]);
        ref var femit133 = ref ctx->F[0]; femit133 = Ps2Float.Add(femit133, ctx->F[4]);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 160u, ctx[0].GetFpuBits(3));
        ref var femit135 = ref ctx->F[1]; femit135 = Ps2Float.Add(femit135, ctx->F[5]);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 164u, ctx[0].GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 144u, ctx[0].GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 148u, ctx[0].GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 152u, ctx[0].GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 168u, ctx[0].GetFpuBits(5));
        // The 12-byte point moves from sp+144 to sp+112 the same way as at 128, this time through
        // r6 and r2.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)ctx->GetU32(29) + 151u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)ctx->GetU32(29) + 144u);
        ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 152u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)ctx->GetU32(29) + 119u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)ctx->GetU32(29) + 112u);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 120u, ctx->GetU32(2));
        ctx[0].SetS64(31, 3185996L);
        // r19 starts at zero. Only the sub_00345978 path can set it to another value before it is
        // tested at 220.
        ctx[0].SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0030D450(ctx, ram);
        ctx[0].SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));
        // r16 becomes 1 when sub_0030D450 leaves 0 in r2, and 0 otherwise. It reaches sub_00345978
        // as r7 and picks the sub_0030B328 variant below.
        ctx[0].SetU64(16, ctx->GetU64(2) < 1ul ? 1ul : 0ul);
        ctx[0].SetS32(3, 1);
        ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 440u));
        // The word at +440 of the object pointed to by the first argument selects the float to
        // compare: +48 when it equals 1, +32 for any other value.
        if ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(3))) {
        ctx[0].SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 48u));
        } else {
        ctx[0].SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 32u));
        }
        ctx[0].SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 1832u));
        ctx[0].Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
        bool fc152 = !(bool)(ctx[0].Cop1Condition);
        ctx[0].SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // When the selected float is less than or equal to the float at first argument +1832,
        // sub_00345978 receives the first argument, the point, the third argument and the r16
        // flag, and its result goes to r19. Otherwise the point is copied into the second
        // argument's three floats and r19 stays zero.
        if (!fc152) {
        ctx[0].SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
        ctx[0].SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        ctx[0].SetS64(31, 3186060L);
        ctx[0].SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00345978(ctx, ram);
        ctx[0].SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        } else {
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)ctx->GetU32(29) + 119u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)ctx->GetU32(29) + 112u);
        ctx[0].SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 120u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)ctx->GetU32(20) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)ctx->GetU32(20));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(20) + 8u, ctx->GetU32(2));
        }
        bool resultZero = ctx->GetU64(19) == ctx->GetU64(0);
        ctx[0].SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        bool skipTail = false;
        // Nothing more runs here when r19 is nonzero. In that case the code goes straight to the
        // sub_0030AF80 call.
        if (resultZero) {
        bool flagZero = ctx->GetU64(16) == ctx->GetU64(0);
        ctx[0].SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
        // When r16 is set, sub_0030B328 gets the stack point, and the second argument's third
        // float is then replaced by sp+120. When r16 is clear, it gets the second argument itself.
        // Both calls pass the saved f22 in f12 and the third argument in r6.
        if (!flagZero) {
        ctx[0].SetFpuBits(12, (uint)ctx->GetFpuBits(22));
        ctx[0].SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx[0].SetS64(31, 3186124L);
        ctx[0].SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0030B328(ctx, ram);
        ctx[0].SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 120u));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(20) + 8u, ctx[0].GetFpuBits(0));
        } else {
        ctx[0].SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        ctx[0].SetFpuBits(12, (uint)ctx->GetFpuBits(22));
        ctx[0].SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx[0].SetS64(31, 3186156L);
        ctx[0].SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0030B328(ctx, ram);
        }
        // r19 is tested again after the call, so sub_0030AF80 runs only when r19 is nonzero at
        // this point.
        skipTail = ctx->GetU64(19) == ctx->GetU64(0);
        ctx[0].SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        }
        if (!skipTail) {
        // sub_0030AF80 receives the first argument in r4 and the third argument in r5.
        ctx[0].SetS64(31, 3186172L);
        ctx[0].SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0030AF80(ctx, ram);
        }
        // Each saved register is reloaded from the offset used in the prologue, including r31,
        // which OnReturn then uses.
        ctx[0].SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 272u));
        ctx[0].SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 256u));
        ctx[0].SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 240u));
        ctx[0].SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 224u));
        ctx[0].SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 208u));
        ctx[0].SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 192u));
        ctx[0].SetS64(31, (long)(ulong)Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + 176u));
        ctx[0].SetFpuBits(22, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 304u));
        ctx[0].SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 296u));
        ctx[0].SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 288u));
        // Adding 320 releases the frame and returns sp to its value on entry.
        ctx[0].SetS32(29, (int)((uint)ctx->GetS32(29) + 320u));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
}

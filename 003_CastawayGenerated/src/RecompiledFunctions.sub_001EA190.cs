/*
 * Works out a distance-based level from 0 to 1024, stores it in the word that register $a2 points
 * to, and returns 1 in $v0 when it computed one and 0 otherwise. It works only through the shared
 * CpuContext registers and RAM: it builds a 160-byte stack frame, saves $s0-$s2, $ra, $f20 and
 * $f21, and passes data to the helpers sub_00255750, sub_001DBDC0, sub_001DBDD0 and sub_001EB8F8
 * through registers and stack slots. A record returned by sub_00255750 supplies a point scaled by
 * 0.0625. Two limits derived from $a1 (scaled by 0.25) set a linear falloff against the distance
 * to the point that sub_001EB8F8 writes. Every exit restores the saved registers and hands $ra to
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes $a0 as a signed count or key, $a1 as the argument passed to both limit helpers, and
    /// $a2 as the address of the 32-bit output word.
    /// </summary>
    public static unsafe void sub_001EA190(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the body is skipped entirely, so no
        // frame is built and no register or memory changes here.
        if (RuntimeDispatcher.CheckEntry(0x001EA190, ctx, ram)) return;
        // 001ea190 addiu        $sp, $sp, -0xA0
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)-160));
        // The 128-bit saves of $s0-$s2 must come before $s0 and $s1 are overwritten just below,
        // because the epilogue reloads all three from these slots.
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + (uint)128)), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + (uint)112)), ctx->GetVec(17));
        // $s0 keeps the output address ($a2) across every call, since the callees may reuse
        // argument registers.
        ctx->SetU64(16, (ulong)((ulong)((ulong)(ctx->GetU64(6) + ctx->GetU64(0)))));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetU32(29) + (uint)96)), ctx->GetVec(18));
        // $s1 keeps $a1 so it can be passed as $a0 to both sub_001DBDC0 and sub_001DBDD0 later.
        ctx->SetU64(17, (ulong)((ulong)((ulong)(ctx->GetU64(5) + ctx->GetU64(0)))));
        // 001ea1a8 sd           $ra, 0x50($sp)
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + (uint)80)), ctx->GetU64(31));
        // 001ea1ac swc1         $f21, 0x98($sp)
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + (uint)152)), ctx->GetFpuBits(21));
        // 001ea1b0 swc1         $f20, 0x90($sp)
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + (uint)144)), ctx->GetFpuBits(20));
        // 001ea1b4 slt          $v1, $zero, $a0
        bool b = (bool)((long)(ctx->GetS64(4)) > (long)(0L));
        // The output word is zeroed first, so every path that does not write it again leaves 0
        // there.
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16))), ctx->GetU32(0));
        // When $a0 is zero or negative, the output becomes 1024 and $v0 is 0, and nothing else
        // runs.
        if ((!b))
        {
            // 001ea1bc addiu        $v1, $zero, 0x400
            ctx->SetS32(3, unchecked((int)((int)0 + (int)1024)));
            // 001ea1c0 daddu        $v0, $zero, $zero
            ctx->SetU64(2, (ulong)((ulong)((ulong)(ctx->GetU64(0) + ctx->GetU64(0)))));
            // This store runs even though the branch skips the rest, so the 1024 replaces the 0
            // written above.
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16))), ctx->GetU32(3));
        }
        else
        {
            // $s2 keeps this upper-half base so the later read at base+19376+208 can reuse it
            // without rebuilding it.
            ctx->SetS32(2, unchecked((int)(0 + (int)5308416)));
            ctx->SetU64(18, (ulong)((ulong)((ulong)(ctx->GetU64(2) + ctx->GetU64(0)))));
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + (int)19376)));
            // Reads a pointer at base+19376+156; a null pointer sends control straight into the
            // main computation.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + (uint)156))));
            bool __cond_001ea1f0 = false;
            // The main computation runs if the first pointer is null, or if it is non-null but the
            // word at its offset 32 is null. If both are non-null, $v0 is 0 and the output stays
            // 0.
            if (((ulong)((ulong)(ctx->GetU64(2))) == (ulong)((ulong)(ctx->GetU64(0)))))
            {
                ctx->SetS32(2, unchecked((int)(0 + (int)5308416)));
            }
            else
            {
                // Only this branch can set the skip flag, so a non-null first pointer is required
                // to bypass the main work.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + (uint)32))));
                __cond_001ea1f0 = !((ulong)((ulong)(ctx->GetU64(2))) == (ulong)((ulong)(ctx->GetU64(0))));
                // 001ea1f4 daddu        $v0, $zero, $zero
                ctx->SetU64(2, (ulong)((ulong)((ulong)(ctx->GetU64(0) + ctx->GetU64(0)))));
                // $v0 is reset to the base only on the path that continues, because the next load
                // uses it as an address.
                if (!__cond_001ea1f0)
                {
                    ctx->SetS32(2, unchecked((int)(0 + (int)5308416)));
                }
            }
            if (!__cond_001ea1f0)
            {
                // $a1 takes the caller's $a0 as the second argument of the lookup.
                ctx->SetU64(5, (ulong)((ulong)((ulong)(ctx->GetU64(4) + ctx->GetU64(0)))));
                // 001ea200 jal          FUN_00255750
                ctx->SetU64(31, 2007552u);
                // This load runs before the call because it sits in the delay slot of the jump.
                // The unsigned offset wraps to a displacement of -22908 from the base and supplies
                // the lookup's first argument.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + (uint)4294944388u))));
                // Returns in $v0 a record address or 0; a 0 result leaves the output 0 and makes
                // this function return 0.
                sub_00255750(ctx, ram);
                // 001ea208 daddu        $v1, $v0, $zero
                ctx->SetU64(3, (ulong)((ulong)((ulong)(ctx->GetU64(2) + ctx->GetU64(0)))));
                // 001ea20c daddu        $a0, $zero, $zero
                bool b_001ea20c = (ulong)((ulong)(ctx->GetU64(3))) != (ulong)((ulong)(ctx->GetU64(0)));
                // $a0 is cleared here and set to 1 only when the record is non-null, so it later
                // serves as the found flag.
                ctx->SetU64(4, (ulong)((ulong)((ulong)(ctx->GetU64(0) + ctx->GetU64(0)))));
                // 001ea210 beq          $v1, $zero, L_001ea3e4
                if (b_001ea20c)
                {
                    // 001ea214 ldl          $v0, 0xCB($v1)
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ((uint)(ctx->GetU32(3) + (uint)203)));
                    // 001ea218 ldr          $v0, 0xC4($v1)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ((uint)(ctx->GetU32(3) + (uint)196)));
                    // 001ea21c sdl          $v0, 0x17($sp)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ((uint)(ctx->GetU32(29) + (uint)23)));
                    // 001ea220 sdr          $v0, 0x10($sp)
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ((uint)(ctx->GetU32(29) + (uint)16)));
                    // The bit pattern 0x3D800000 is the single-precision value 0.0625, the scale
                    // for the three record values below.
                    ctx->SetS32(1, unchecked((int)(0 + (int)1031798784)));
                    ctx->SetFpuBits(2, ctx->GetU32(1));
                    // 001ea22c addiu        $v0, $zero, 0x1
                    ctx->SetS32(2, unchecked((int)((int)0 + (int)1)));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + (uint)20))));
                    // The word at sp+20 is converted from integer to float, scaled, and stored at
                    // sp+0. The word at sp+16 takes the same route to sp+4, so the pair swaps
                    // places.
                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                    // 001ea238 addiu        $a0, $zero, 0x1
                    ctx->SetS32(4, unchecked((int)((int)0 + (int)1)));
                    // 001ea23c lwc1         $f1, 0x10($sp)
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + (uint)16))));
                    ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29))), ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + (uint)4)), ctx->GetFpuBits(1));
                    // Unlike the two words above, the word at record+204 is used as raw float
                    // bits, with no integer conversion before scaling.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + (uint)204))));
                    // sp+12 gets the integer 1 in $v0.
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + (uint)12)), ctx->GetU32(2));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + (uint)8)), ctx->GetFpuBits(0));
                }
                // This tests the found flag from $a0, not $v0, which was overwritten with 1 inside
                // the block.
                bool __cond_001ea270 = !((ulong)((ulong)(ctx->GetU64(4))) == (ulong)((ulong)(ctx->GetU64(0))));
                // 001ea26c beq          $a0, $zero, L_001ea424
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + (uint)4))));
                if (!__cond_001ea270)
                {
                    // A null record ends with $v0 = 0 and the output still 0.
                    ctx->SetU64(2, (ulong)((ulong)((ulong)(ctx->GetU64(0) + ctx->GetU64(0)))));
                }
                else
                {
                    // $a0 is reloaded from $s1 because the found flag no longer matters once this
                    // branch is taken.
                    ctx->SetU64(4, (ulong)((ulong)((ulong)(ctx->GetU64(17) + ctx->GetU64(0)))));
                    // 001ea278 lwc1         $f1, 0x0($sp)
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29)))));
                    // 001ea27c swc1         $f0, 0x14($sp)
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + (uint)20)), ctx->GetFpuBits(0));
                    // 001ea280 swc1         $f1, 0x10($sp)
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + (uint)16)), ctx->GetFpuBits(1));
                    // 001ea284 jal          FUN_001dbdc0
                    ctx->SetU64(31, 2007684u);
                    // sp+16..24 now hold the point passed on: sp+0 at sp+16, sp+4 at sp+20, and a
                    // zero third component at sp+24.
                    Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + (uint)24)), ctx->GetU32(0));
                    // The integer result of this call, times 0.25, becomes the inner limit in
                    // $f21.
                    sub_001DBDC0(ctx, ram);
                    // 0x3E800000 is 0.25; it is held in $f20, which is preserved across the next
                    // call.
                    ctx->SetS32(1, unchecked((int)(0 + (int)1048576000)));
                    ctx->SetFpuBits(20, ctx->GetU32(1));
                    ctx->SetFpuBits(0, ctx->GetU32(2));
                    // 001ea298 cvt.s.w      $f0
                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                    // The return address and $a0 are set before the call; the multiply below only
                    // uses values already computed.
                    ctx->SetU64(4, (ulong)((ulong)((ulong)(ctx->GetU64(17) + ctx->GetU64(0)))));
                    ctx->SetU64(31, 2007716u);
                    // 001ea2a4 mul.s        $f21, $f0, $f20
                    ctx->F[21] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                    // The integer result of this call, times 0.25, becomes the outer limit in
                    // $f20.
                    sub_001DBDD0(ctx, ram);
                    ctx->SetFpuBits(0, ctx->GetU32(2));
                    // 001ea2ac cvt.s.w      $f0
                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                    // 001ea2b0 mul.s        $f20, $f0, $f20
                    ctx->F[20] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                    // 001ea2b4 c.le.s       $f20, $f21
                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[20], ctx->F[21]);
                    // 001ea2b8 bc1f         L_001ea2d4
                    if (ctx->Cop1Condition)
                    {
                        // 0x3F800000 is 1.0; if the outer limit does not exceed the inner one, it
                        // becomes inner + 1.
                        ctx->SetS32(1, unchecked((int)(0 + (int)1065353216)));
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        // 001ea2c8 add.s        $f20, $f21, $f0
                        ctx->F[20] = Ps2Float.Add(ctx->F[21], ctx->F[0]);
                    }
                    // 0x40000000 is 2.0. The inner limit is raised to at least 2, and the outer to
                    // at least inner + 2. Example: results 4 and 12 give 1.0 and 3.0; the inner
                    // limit becomes 2.0 and the outer becomes 4.0.
                    ctx->SetS32(1, unchecked((int)(0 + (int)1073741824)));
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    // 001ea2d4 c.lt.s       $f21, $f0
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[21], ctx->F[0]);
                    // 001ea2d8 bc1f         L_001ea2ec
                    if (ctx->Cop1Condition)
                    {
                        // 001ea2e0 mov.s        $f21, $f0
                        ctx->SetFpuBits(21, ctx->GetFpuBits(0));
                    }
                    // 001ea2e4 add.s        $f0, $f21, $f0
                    ctx->F[0] = Ps2Float.Add(ctx->F[21], ctx->F[0]);
                    // 001ea2e8 c.lt.s       $f20, $f0
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
                    // 001ea2ec bc1f         L_001ea300
                    if (ctx->Cop1Condition)
                    {
                        // 001ea2f4 mov.s        $f20, $f0
                        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                    }
                    // Rebuilds base+19376 from $s2 because $v0 was overwritten by the calls.
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(18) + (int)19376)));
                    // A null pointer at offset 208 skips the distance test, and the output is
                    // reread as 0.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + (uint)208))));
                    bool b_001ea300 = (ulong)((ulong)(ctx->GetU64(4))) == (ulong)((ulong)(ctx->GetU64(0)));
                    // $a1 = sp+32 is set before the branch; it is the buffer that sub_001EB8F8
                    // fills with a three-float point.
                    ctx->SetS32(5, unchecked((int)(ctx->GetS32(29) + (int)32)));
                    bool skipReload = false;
                    // 001ea304 beq          $a0, $zero, L_001ea424
                    if ((!b_001ea300))
                    {
                        ctx->SetU64(31, 2007836u);
                        // $a2 = sp+48 is the third argument.
                        ctx->SetS32(6, unchecked((int)(ctx->GetS32(29) + (int)48)));
                        sub_001EB8F8(ctx, ram);
                        // 001ea310 lwc1         $f3, 0x20($sp)
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + (uint)32))));
                        // 001ea314 lwc1         $f4, 0x24($sp)
                        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + (uint)36))));
                        // 001ea318 lwc1         $f0, 0x10($sp)
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + (uint)16))));
                        // 001ea31c lwc1         $f2, 0x14($sp)
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + (uint)20))));
                        // 001ea320 sub.s        $f0, $f0, $f3
                        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
                        // 001ea324 lwc1         $f1, 0x18($sp)
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + (uint)24))));
                        // 001ea328 sub.s        $f2, $f2, $f4
                        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[4]);
                        // 001ea32c lwc1         $f5, 0x28($sp)
                        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + (uint)40))));
                        // 001ea330 mul.s        $f3, $f0, $f0
                        ctx->F[3] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                        // 001ea334 swc1         $f0, 0x40($sp)
                        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + (uint)64)), ctx->GetFpuBits(0));
                        // 001ea338 sub.s        $f1, $f1, $f5
                        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[5]);
                        // 001ea33c swc1         $f2, 0x44($sp)
                        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + (uint)68)), ctx->GetFpuBits(2));
                        // 001ea340 mul.s        $f4, $f2, $f2
                        ctx->F[4] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
                        // 001ea344 mul.s        $f0, $f1, $f1
                        ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
                        // 001ea348 swc1         $f1, 0x48($sp)
                        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(29) + (uint)72)), ctx->GetFpuBits(1));
                        // 001ea34c add.s        $f3, $f3, $f4
                        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[4]);
                        // 001ea350 add.s        $f3, $f3, $f0
                        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
                        // 001ea354 sqrt.s       $f3, $f3
                        ctx->F[3] = Ps2Float.Sqrt(ctx->F[3]);
                        // 001ea358 add.s        $f0, $f20, $f20
                        ctx->F[0] = Ps2Float.Add(ctx->F[20], ctx->F[20]);
                        // 001ea35c c.lt.s       $f3, $f0
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[0]);
                        // 001ea360 bc1f         L_001ea424
                        if (!ctx->Cop1Condition)
                        {
                            // A distance of at least twice the outer limit leaves the output at
                            // its current value.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16)))));
                            // skipReload marks that $v0 already holds the output word.
                            skipReload = true;
                        }
                        else
                        {
                            // 001ea368 c.lt.s       $f21, $f3
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[21], ctx->F[3]);
                            // The factor in $f2 starts at 1.0, which holds whenever the distance
                            // is within the inner limit.
                            ctx->SetS32(1, unchecked((int)(0 + (int)1065353216)));
                            ctx->SetFpuBits(2, ctx->GetU32(1));
                            bool __cond_001ea9f0 = !ctx->Cop1Condition;
                            ctx->SetS32(2, unchecked((int)(0 + (int)5308416)));
                            // Past the inner limit, the factor drops linearly: 1 - (d -
                            // inner)/(outer - inner). Example: inner 2, outer 6, d 4 gives 1 - 2/4
                            // = 0.5. Distances beyond the outer limit give a negative factor.
                            if (!__cond_001ea9f0)
                            {
                                // 001eaa00 c.le.s       $f20, $f21
                                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[20], ctx->F[21]);
                                // 001eaa04 bc1f         L_001eaa14
                                if (ctx->Cop1Condition)
                                {
                                    // 001eaa0c add.s        $f20, $f21, $f2
                                    ctx->F[20] = Ps2Float.Add(ctx->F[21], ctx->F[2]);
                                }
                                // 001eaa14 sub.s        $f1, $f20, $f21
                                ctx->F[1] = Ps2Float.Sub(ctx->F[20], ctx->F[21]);
                                // 001eaa18 sub.s        $f0, $f3, $f21
                                ctx->F[0] = Ps2Float.Sub(ctx->F[3], ctx->F[21]);
                                // 001eaa20 div.s        $f0, $f0, $f1
                                ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
                                // 001eaa24 sub.s        $f2, $f2, $f0
                                ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
                                // $v0 is set to the base again so the next read works on either
                                // branch.
                                ctx->SetS32(2, unchecked((int)(0 + (int)5308416)));
                            }
                            // An optional multiplier: if the pointer at base+20132 is non-null and
                            // its signed halfword at +1394 is non-zero, the factor is multiplied
                            // twice by the float at 0x490000+9312.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + (uint)20132))));
                            if ((!((ulong)((ulong)(ctx->GetU64(2))) == (ulong)((ulong)(ctx->GetU64(0))))))
                            {
                                ctx->SetS32(2, (int)(short)(Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(2) + (uint)1394)))));
                                // 001eaa38 beq          $v0, $zero, L_001eaa5c
                                bool b_001eaa38 = (ulong)((ulong)(ctx->GetU64(2))) == (ulong)((ulong)(ctx->GetU64(0)));
                                ctx->SetS32(2, unchecked((int)(0 + (int)4784128)));
                                if (!b_001eaa38)
                                {
                                    // 001eaa44 lwc1         $f1, 0x2460($v0)
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + (uint)9312))));
                                    // Both multiplies use the same $f1, so the factor is scaled by
                                    // that value squared.
                                    ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
                                    // 001eaa4c mul.s        $f2, $f0, $f1
                                    ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                                }
                            }
                            // OR-ing 0x126F into the upper half 0x3A83 gives the float 0x3A83126F,
                            // about 0.001. Factors below it leave the output unchanged.
                            ctx->SetS32(1, unchecked((int)(0 + (int)981663744)));
                            ctx->SetU64(1, (ulong)((ulong)((ulong)((ulong)(ctx->GetU64(1) | (ulong)(unchecked((ulong)(ulong)4719u)))))));
                            ctx->SetFpuBits(0, ctx->GetU32(1));
                            // 001eaa5c c.le.s       $f0, $f2
                            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[2]);
                            // 001eaa60 bc1f         L_001eaac8
                            bool b_001eaa60 = !ctx->Cop1Condition;
                            // The output word is read before the test, so $v0 holds it on both
                            // branches.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16)))));
                            if (b_001eaa60)
                            {
                                skipReload = true;
                            }
                            else
                            {
                                // 0x44800000 is 1024.0; the factor times 1024 is converted to an
                                // integer and added to the output, which is still 0 here. Example:
                                // a factor of 0.5 adds 512.
                                ctx->SetS32(1, unchecked((int)(0 + (int)1149239296)));
                                ctx->SetFpuBits(0, ctx->GetU32(1));
                                ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                                ctx->SetS32(3, (int)ctx->GetFpuBits(1));
                                ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + (int)ctx->GetS32(3))));
                                Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16))), ctx->GetU32(2));
                            }
                        }
                    }
                    // Only the path where the pointer at offset 208 was null needs the reload
                    // here.
                    if (!skipReload)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16)))));
                    }
                    // 001eaacc slti         $v0, $v0, 0x401
                    ctx->SetU64(2, (ulong)((long)ctx->GetS64(2) < 1025L ? 1 : 0));
                    // Any output above 1024 is reduced to 1024. Example: a factor of 1.0 times a
                    // squared multiplier of 1.44 gives 1474, which is stored as 1024.
                    bool __cond_001eaad4 = !((ulong)((ulong)(ctx->GetU64(2))) == (ulong)((ulong)(ctx->GetU64(0))));
                    // 001eaad0 bne          $v0, $zero, L_001eaae4
                    // 001eaad4 addiu        $v0, $zero, 0x1
                    ctx->SetS32(2, unchecked((int)((int)0 + (int)1)));
                    // $v0 is 1 at this point whether or not the clamp runs, so a completed
                    // computation always returns 1.
                    if (!__cond_001eaad4)
                    {
                        // 001eaad8 addiu        $v0, $zero, 0x400
                        ctx->SetS32(2, unchecked((int)((int)0 + (int)1024)));
                        // The clamp writes 1024 back to the output address kept in $s0.
                        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16))), ctx->GetU32(2));
                        // 001eaae0 addiu        $v0, $zero, 0x1
                        ctx->SetS32(2, unchecked((int)((int)0 + (int)1)));
                    }
                }
            }
        }
        // The epilogue reloads $s0-$s2, $ra, $f21 and $f20 from the slots written in the prologue,
        // then releases the 160-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + (uint)128))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + (uint)112))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetU32(29) + (uint)96))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + (uint)80))));
        // 001eaafc lwc1         $f21, 0x98($sp)
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + (uint)152))));
        // 001eab00 lwc1         $f20, 0x90($sp)
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(29) + (uint)144))));
        // 001eab04 jr           $ra
        // 001eab08 addiu        $sp, $sp, 0xA0
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)160));
        // Control returns through the dispatcher using the restored $ra, not through a direct C#
        // return to a caller.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}

using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

#pragma warning disable CS8500

/// <summary>
/// Static class containing recompiled MIPS functions.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Computes a smoothed angular slope at key $a2 of the track at $a0 and returns it in $f0. $a1
    /// is a flag that picks which neighbouring span scales an interior result. Keys 0 and count-1
    /// use an end formula that calls this routine for the adjacent key. When the count is at least
    /// 3, that adjacent key is always interior, so recursion never goes deeper than one level.
    /// </summary>
    public static void sub_003D0518(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003D0518u, ctx, ram)) return;
        {
            // The frame is 0x90 bytes (~0x8F is -0x90). Sample buffers sit at sp+0x00 (previous
            // key), sp+0x10 (current key) and sp+0x20 (next key). The wrapped next angle is at
            // 0x30, recursive slopes at 0x34 and 0x3C, and the wrapped current angle at 0x38.
            ctx->SetS32(29, ctx->GetS32(29) + ~0x8F); // addiu $sp, $sp, -0x90
            Ps2Memory.Write128(ctx, ram,  ctx->GetU32(29) + 0x70, ctx->GetVec(16)); // sq $s0, 112($sp)
            Ps2Memory.Write128(ctx, ram,  ctx->GetU32(29) + 0x60, ctx->GetVec(17)); // sq $s1, 96($sp)
            // $s0, $s1 and $s2 hold the track pointer, key index and flag across the calls below.
            // They are saved first because they are callee-saved.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // addu $s0, $a0, $zero
            Ps2Memory.Write128(ctx, ram,  ctx->GetU32(29) + 0x50, ctx->GetVec(18)); // sq $s2, 80($sp)
            ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0)); // addu $s1, $a2, $zero
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0)); // addu $s2, $a1, $zero
            Ps2Memory.Write64(ctx, ram,  (ctx->GetU32(29) + 0x40), ctx->GetU64(31)); // sd $ra, 64($sp)
            // $f20 is callee-saved. It is spilled here because it later holds the previous key's
            // angle across a recursive call.
            Ps2Memory.Write32(ctx, ram,  (ctx->GetU32(29) + 0x80), ctx->GetFpuBits(20)); // swc1 $f20, 128($sp)
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // addu $a1, $s1, $zero
            // Emulates the link half of jal, so the callee returns through this value.
            ctx->SetU64(31, 0x003D0548ul);
            ctx->SetS32(6, ctx->GetS32(29) + 0x10); // addiu $a2, $sp, 0x10
            sub_003CFFD0(ctx, ram); // jal 0x3cffd0
            // The sample buffer stores the angle at +0, an integer at +4 and a float at +8.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x10)); // lwc1 $f0, 16($sp)
            var cond_0x3D0568 = !(ctx->GetU64(17) == ctx->GetU64(0)); // bne $s1, $zero
            // This store is in the branch delay slot, so it runs on both paths. Everything below
            // can rely on sp+0x38 holding the current angle.
            Ps2Memory.Write32(ctx, ram,  (ctx->GetU32(29) + 0x38), ctx->GetFpuBits(0)); // swc1 $f0, 56($sp)
            // First-key path: the slope is estimated forward from key 0 toward key 1.
            if (!cond_0x3D0568) 
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu $a0, $s0, $zero
                ctx->SetS32(5, 1); // addiu $a1, $zero, 1
                ctx->SetU64(31, 0x003D0564ul);
                ctx->SetS32(6, ctx->GetS32(29) + 0x20); // addiu $a2, $sp, 0x20
                sub_003CFFD0(ctx, ram); // jal 0x3cffd0
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x20)); // lwc1 $f0, 32($sp)
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x38)); // lwc1 $f1, 56($sp)
                Ps2Memory.Write32(ctx, ram,  (ctx->GetU32(29) + 0x30), ctx->GetFpuBits(0)); // swc1 $f0, 48($sp)
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]); // sub.s $f0, $f0, $f1
                // 0x40490FDB is π as an IEEE single. It is the upper bound for the wrapped
                // difference.
                ctx->SetS32(1, 0x40490000); // lui $1, 0x4049
                ctx->SetU64(1, ctx->GetU64(1) | 0xFDB); // ori $1, $1, 0xfdb
                ctx->SetFpuBits(2, ctx->GetU32(1)); // mtc1 $1, $f2
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]); // c.lt.s $f2, $f0
                var cond_0x3D05D4 = !ctx->Cop1Condition; // bc1f
                // $v0 points at the slot being wrapped, and the loops write each step back through
                // it.
                ctx->SetS32(2, ctx->GetS32(29) + 0x30); // addiu $v0, $sp, 0x30
                if (!cond_0x3D05D4) 
                {
                    // 0x40C90FDB is 2π. Each loop step shifts the angle by one full turn.
                    ctx->SetS32(1, 0x40C90000); // lui $1, 0x40c9
                    ctx->SetU64(1, ctx->GetU64(1) | 0xFDB); // ori $1, $1, 0xfdb
                    ctx->SetFpuBits(3, ctx->GetU32(1)); // mtc1 $1, $f3
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lwc1 $f0, 0($v0)
                    // Loops while next - current > π, subtracting 2π each time. For example, next
                    // 3.5 and current -3.0 give a gap of 6.5, so next becomes about -2.783 and the
                    // gap about 0.217. A gap of exactly π is left as it is.
                    while (true)
                    {
                        {
                            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]); // sub.s $f0, $f0, $f3
                            Ps2Memory.Write32(ctx, ram,  ctx->GetU32(2), ctx->GetFpuBits(0)); // swc1 $f0, 0($v0)
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x38)); // lwc1 $f1, 56($sp)
                            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]); // sub.s $f0, $f0, $f1
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]); // c.lt.s $f2, $f0
                            var cond_0x3D0644 = !ctx->Cop1Condition; // bc1f
                            if (cond_0x3D0644) break;
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lwc1 $f0, 0($v0)
                        }
                    }
                }
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lwc1 $f1, 0($v0)
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x38)); // lwc1 $f0, 56($sp)
                // 0xC0490FDB is -π, the lower bound. Any gap below it is lifted by whole turns.
                ctx->SetS32(1, -0x3FB70000); // lui $1, 0xc049
                ctx->SetU64(1, ctx->GetU64(1) | 0xFDB); // ori $1, $1, 0xfdb
                ctx->SetFpuBits(2, ctx->GetU32(1)); // mtc1 $1, $f2
                ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[0]); // sub.s $f0, $f1, $f0
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[2]); // c.lt.s $f0, $f2
                if (!ctx->Cop1Condition) 
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x18)); // lw $v1, 24($s0)
                }
                else
                {
                    ctx->SetS32(1, 0x40C90000); // lui $1, 0x40c9
                    ctx->SetU64(1, ctx->GetU64(1) | 0xFDB); // ori $1, $1, 0xfdb
                    ctx->SetFpuBits(3, ctx->GetU32(1)); // mtc1 $1, $f3
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]); // add.s $f1, $f1, $f3
                    // The first 2π was added before the loop, so the stored value is always at
                    // least one turn higher than on entry.
                    while (true)
                    {
                        {
                            Ps2Memory.Write32(ctx, ram,  ctx->GetU32(2), ctx->GetFpuBits(1)); // swc1 $f1, 0($v0)
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x38)); // lwc1 $f0, 56($sp)
                            ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[0]); // sub.s $f0, $f1, $f0
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[2]); // c.lt.s $f0, $f2
                            var cond_0x3D0674 = !ctx->Cop1Condition; // bc1f
                            if (cond_0x3D0674) break;
                            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]); // add.s $f1, $f1, $f3
                        }
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x18)); // lw $v1, 24($s0)
                }
                // $v1 holds the key count from track+0x18. With only two keys there is no slope to
                // blend, so the raw wrapped difference is returned.
                ctx->SetS32(2, 2); // addiu $v0, $zero, 2
                var cond_0x3D069C = !(ctx->GetU64(3) == ctx->GetU64(2)); // bne $v1, $v0
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu $a0, $s0, $zero
                if (!cond_0x3D069C) 
                {
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x30)); // lwc1 $f1, 48($sp)
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x38)); // lwc1 $f0, 56($sp)
                    // The subtraction below sits in the delay slot of the unconditional branch, so
                    // it runs before the jump and forms the return value.
                    var cond_0x3D06B0 = true; // b
                    ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[0]); // sub.s $f0, $f1, $f0
                    if (cond_0x3D06B0) goto label_Return;
                }
                // Recursion asks for key 1 with flag 0. Key 1 is then interior and scales by its
                // incoming span.
                ctx->SetS32(6, ctx->GetS32(17) + 1); // addiu $a2, $s1, 1
                ctx->SetU64(31, 0x003D0650ul);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // addu $a1, $zero, $zero
                sub_003D0518(ctx, ram); // jal 0x3d0518
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x38)); // lwc1 $f1, 56($sp)
                // The recursive slope is stored before it is wrapped. The wrap then brings it
                // within π of the current angle.
                Ps2Memory.Write32(ctx, ram,  (ctx->GetU32(29) + 0x34), ctx->GetFpuBits(0)); // swc1 $f0, 52($sp)
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]); // sub.s $f0, $f0, $f1
                ctx->SetS32(1, 0x40490000); // lui $1, 0x4049
                ctx->SetU64(1, ctx->GetU64(1) | 0xFDB); // ori $1, $1, 0xfdb
                ctx->SetFpuBits(2, ctx->GetU32(1)); // mtc1 $1, $f2
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]); // c.lt.s $f2, $f0
                var cond_0x3D07BC = !ctx->Cop1Condition; // bc1f
                ctx->SetS32(2, ctx->GetS32(29) + 0x34); // addiu $v0, $sp, 0x34
                if (!cond_0x3D07BC) 
                {
                    ctx->SetS32(1, 0x40C90000); // lui $1, 0x40c9
                    ctx->SetU64(1, ctx->GetU64(1) | 0xFDB); // ori $1, $1, 0xfdb
                    ctx->SetFpuBits(3, ctx->GetU32(1)); // mtc1 $1, $f3
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lwc1 $f0, 0($v0)
                    while (true)
                    {
                        {
                            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]); // sub.s $f0, $f0, $f3
                            Ps2Memory.Write32(ctx, ram,  ctx->GetU32(2), ctx->GetFpuBits(0)); // swc1 $f0, 0($v0)
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x38)); // lwc1 $f1, 56($sp)
                            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]); // sub.s $f0, $f0, $f1
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]); // c.lt.s $f2, $f0
                            var cond_0x3D082C = !ctx->Cop1Condition; // bc1f
                            if (cond_0x3D082C) break;
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lwc1 $f0, 0($v0)
                        }
                    }
                }
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lwc1 $f1, 0($v0)
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x38)); // lwc1 $f0, 56($sp)
                ctx->SetS32(1, -0x3FB70000); // lui $1, 0xc049
                ctx->SetU64(1, ctx->GetU64(1) | 0xFDB); // ori $1, $1, 0xfdb
                ctx->SetFpuBits(2, ctx->GetU32(1)); // mtc1 $1, $f2
                ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[0]); // sub.s $f0, $f1, $f0
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[2]); // c.lt.s $f0, $f2
                if (!ctx->Cop1Condition) 
                {
                    // The non-wrapping branch only reloads the current angle into $f2, so both
                    // branches leave $f2 equal to it.
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x38)); // lwc1 $f2, 56($sp)
                }
                else
                {
                    ctx->SetS32(1, 0x40C90000); // lui $1, 0x40c9
                    ctx->SetU64(1, ctx->GetU64(1) | 0xFDB); // ori $1, $1, 0xfdb
                    ctx->SetFpuBits(3, ctx->GetU32(1)); // mtc1 $1, $f3
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]); // add.s $f1, $f1, $f3
                    while (true)
                    {
                        {
                            Ps2Memory.Write32(ctx, ram,  ctx->GetU32(2), ctx->GetFpuBits(1)); // swc1 $f1, 0($v0)
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x38)); // lwc1 $f0, 56($sp)
                            ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[0]); // sub.s $f0, $f1, $f0
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[2]); // c.lt.s $f0, $f2
                            var cond_0x3D0884 = !ctx->Cop1Condition; // bc1f
                            if (cond_0x3D0884) break;
                            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]); // add.s $f1, $f1, $f3
                        }
                    }
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x38)); // lwc1 $f2, 56($sp)
                }
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x30)); // lwc1 $f1, 48($sp)
                // 0x3FC00000 is 1.5, the weight applied to the key-to-key difference in the end
                // formula.
                ctx->SetS32(1, 0x3FC00000); // lui $1, 0x3fc0
                ctx->SetFpuBits(3, ctx->GetU32(1)); // mtc1 $1, $f3
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[2]); // sub.s $f1, $f1, $f2
                var cond_0x3D0958 = true; // b
                // Loaded in the delay slot so the jump reaches label_Blend with both operands
                // ready.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x34)); // lwc1 $f0, 52($sp)
                if (cond_0x3D0958) goto label_Blend;
            }
            // Any index other than 0 reaches here. Only index == count-1 takes the last-key path;
            // all others jump to label_Neighbors.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x18)); // lw $a1, 24($s0)
            ctx->SetS32(2, ctx->GetS32(5) + ~0x00); // addiu $v0, $a1, -1
            var cond_0x3D0940 = !(ctx->GetU64(17) == ctx->GetU64(2)); // bne $s1, $v0
            // This $a2 = sp is in the delay slot and is also the buffer the neighbour path passes
            // to its first fetch.
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0)); // addu $a2, $sp, $zero
            if (cond_0x3D0940) goto label_Neighbors;
            // Fetches key count-2 into the buffer at sp+0x00 so the last key can be compared with
            // its predecessor.
            ctx->SetS32(5, ctx->GetS32(5) + ~0x01); // addiu $a1, $a1, -2
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu $a0, $s0, $zero
            ctx->SetU64(31, 0x003D0748ul);
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0)); // addu $a2, $sp, $zero
            sub_003CFFD0(ctx, ram); // jal 0x3cffd0
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x38)); // lwc1 $f1, 56($sp)
            // $f20 keeps the previous angle through the recursive call further down.
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00)); // lwc1 $f20, 0($sp)
            ctx->SetS32(1, 0x40490000); // lui $1, 0x4049
            ctx->SetU64(1, ctx->GetU64(1) | 0xFDB); // ori $1, $1, 0xfdb
            ctx->SetFpuBits(2, ctx->GetU32(1)); // mtc1 $1, $f2
            ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[20]); // sub.s $f0, $f1, $f20
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]); // c.lt.s $f2, $f0
            var cond_0x3D0760 = !ctx->Cop1Condition; // bc1f
            ctx->SetS32(2, ctx->GetS32(29) + 0x38); // addiu $v0, $sp, 0x38
            if (!cond_0x3D0760) 
            {
                ctx->SetS32(1, 0x40C90000); // lui $1, 0x40c9
                ctx->SetU64(1, ctx->GetU64(1) | 0xFDB); // ori $1, $1, 0xfdb
                ctx->SetFpuBits(3, ctx->GetU32(1)); // mtc1 $1, $f3
                // This wrap moves the current angle by whole turns and writes it back to 0x38. The
                // previous angle stays fixed as the reference.
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]); // sub.s $f1, $f1, $f3
                while (true)
                {
                    {
                        ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[20]); // sub.s $f0, $f1, $f20
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]); // c.lt.s $f2, $f0
                        var cond_0x3D0814 = !ctx->Cop1Condition; // bc1f
                        if (cond_0x3D0814) break;
                        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]); // sub.s $f1, $f1, $f3
                    }
                }
                Ps2Memory.Write32(ctx, ram,  ctx->GetU32(2), ctx->GetFpuBits(1)); // swc1 $f1, 0($v0)
            }
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lwc1 $f2, 0($v0)
            ctx->SetS32(1, -0x3FB70000); // lui $1, 0xc049
            ctx->SetU64(1, ctx->GetU64(1) | 0xFDB); // ori $1, $1, 0xfdb
            ctx->SetFpuBits(3, ctx->GetU32(1)); // mtc1 $1, $f3
            ctx->F[0] = Ps2Float.Sub(ctx->F[2], ctx->F[20]); // sub.s $f0, $f2, $f20
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[3]); // c.lt.s $f0, $f3
            if (!ctx->Cop1Condition) 
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x18)); // lw $v1, 24($s0)
            }
            else
            {
                ctx->SetS32(1, 0x40C90000); // lui $1, 0x40c9
                ctx->SetU64(1, ctx->GetU64(1) | 0xFDB); // ori $1, $1, 0xfdb
                ctx->SetFpuBits(4, ctx->GetU32(1)); // mtc1 $1, $f4
                while (true)
                {
                    {
                        ctx->F[1] = Ps2Float.Add(ctx->F[2], ctx->F[4]); // add.s $f1, $f2, $f4
                        ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[20]); // sub.s $f0, $f1, $f20
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[3]); // c.lt.s $f0, $f3
                        {
                            // The mov.s runs on every pass before the exit test, so $f2 follows
                            // $f1. On exit, $f1 holds the value that brought the gap to -π or
                            // above.
                            var loopCond_0x3D08D0 = ctx->Cop1Condition;
                            ctx->SetFpuBits(2, ctx->GetFpuBits(1)); // mov.s $f2, $f1
                            if (!loopCond_0x3D08D0) break;
                        }
                    }
                }
                Ps2Memory.Write32(ctx, ram,  ctx->GetU32(2), ctx->GetFpuBits(1)); // swc1 $f1, 0($v0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x18)); // lw $v1, 24($s0)
            }
            // For two keys the last-key result is current - previous, the mirror of the first-key
            // case.
            ctx->SetS32(2, 2); // addiu $v0, $zero, 2
            var cond_0x3D08F8 = !(ctx->GetU64(3) == ctx->GetU64(2)); // bne $v1, $v0
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu $a0, $s0, $zero
            if (!cond_0x3D08F8) 
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x38)); // lwc1 $f0, 56($sp)
                var cond_0x3D0904 = true; // b
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[20]); // sub.s $f0, $f0, $f20
                if (cond_0x3D0904) goto label_Return;
            }
            // Recursion asks for key index-1 with flag 1, so that interior key scales by its
            // outgoing span.
            ctx->SetS32(6, ctx->GetS32(17) + ~0x00); // addiu $a2, $s1, -1
            ctx->SetU64(31, 0x003D0820ul);
            ctx->SetS32(5, 1); // addiu $a1, $zero, 1
            sub_003D0518(ctx, ram); // jal 0x3d0518
            ctx->SetFpuBits(2, ctx->GetFpuBits(0)); // mov.s $f2, $f0
            ctx->SetS32(1, 0x40490000); // lui $1, 0x4049
            ctx->SetU64(1, ctx->GetU64(1) | 0xFDB); // ori $1, $1, 0xfdb
            ctx->SetFpuBits(3, ctx->GetU32(1)); // mtc1 $1, $f3
            ctx->F[1] = Ps2Float.Sub(ctx->F[2], ctx->F[20]); // sub.s $f1, $f2, $f20
            ctx->SetS32(2, ctx->GetS32(29) + 0x3C); // addiu $v0, $sp, 0x3c
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[1]); // c.lt.s $f3, $f1
            var cond_0x3D099C = !ctx->Cop1Condition; // bc1f
            // The store happens in the delay slot, so 0x3C receives the unwrapped recursive slope
            // even when the wrap branch is skipped.
            Ps2Memory.Write32(ctx, ram,  (ctx->GetU32(29) + 0x3C), ctx->GetFpuBits(0)); // swc1 $f0, 60($sp)
            if (!cond_0x3D099C) 
            {
                ctx->SetS32(1, 0x40C90000); // lui $1, 0x40c9
                ctx->SetU64(1, ctx->GetU64(1) | 0xFDB); // ori $1, $1, 0xfdb
                ctx->SetFpuBits(4, ctx->GetU32(1)); // mtc1 $1, $f4
                ctx->SetFpuBits(1, ctx->GetFpuBits(2)); // mov.s $f1, $f2
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]); // sub.s $f1, $f1, $f4
                while (true)
                {
                    {
                        ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[20]); // sub.s $f0, $f1, $f20
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[0]); // c.lt.s $f3, $f0
                        var cond_0x3D09BC = !ctx->Cop1Condition; // bc1f
                        if (cond_0x3D09BC) break;
                        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]); // sub.s $f1, $f1, $f4
                    }
                }
                Ps2Memory.Write32(ctx, ram,  ctx->GetU32(2), ctx->GetFpuBits(1)); // swc1 $f1, 0($v0)
            }
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lwc1 $f2, 0($v0)
            ctx->SetS32(1, -0x3FB70000); // lui $1, 0xc049
            ctx->SetU64(1, ctx->GetU64(1) | 0xFDB); // ori $1, $1, 0xfdb
            ctx->SetFpuBits(3, ctx->GetU32(1)); // mtc1 $1, $f3
            ctx->F[0] = Ps2Float.Sub(ctx->F[2], ctx->F[20]); // sub.s $f0, $f2, $f20
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[3]); // c.lt.s $f0, $f3
            var cond_0x3D09E0 = !ctx->Cop1Condition; // bc1f
            // Reloaded in the delay slot. If the lower wrap runs, it is reloaded again below
            // because the loop overwrote $f1.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x38)); // lwc1 $f1, 56($sp)
            if (!cond_0x3D09E0) 
            {
                ctx->SetS32(1, 0x40C90000); // lui $1, 0x40c9
                ctx->SetU64(1, ctx->GetU64(1) | 0xFDB); // ori $1, $1, 0xfdb
                ctx->SetFpuBits(4, ctx->GetU32(1)); // mtc1 $1, $f4
                while (true)
                {
                    {
                        ctx->F[1] = Ps2Float.Add(ctx->F[2], ctx->F[4]); // add.s $f1, $f2, $f4
                        ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[20]); // sub.s $f0, $f1, $f20
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[3]); // c.lt.s $f0, $f3
                        {
                            var loopCond_0x3D0A08 = ctx->Cop1Condition;
                            ctx->SetFpuBits(2, ctx->GetFpuBits(1)); // mov.s $f2, $f1
                            if (!loopCond_0x3D0A08) break;
                        }
                    }
                }
                Ps2Memory.Write32(ctx, ram,  ctx->GetU32(2), ctx->GetFpuBits(1)); // swc1 $f1, 0($v0)
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x38)); // lwc1 $f1, 56($sp)
            }
            // 1.5 again, paired with the previous-key slope loaded next.
            ctx->SetS32(1, 0x3FC00000); // lui $1, 0x3fc0
            ctx->SetFpuBits(3, ctx->GetU32(1)); // mtc1 $1, $f3
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[20]); // sub.s $f1, $f1, $f20
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x3C)); // lwc1 $f0, 60($sp)
            // End formula: 1.5·difference - 0.5·neighbour slope. For example, a difference of 1.0
            // and a slope of 0.4 give 1.5 - 0.2 = 1.3. 0x3F000000 is 0.5.
            label_Blend:
            ctx->SetS32(1, 0x3F000000); // lui $1, 0x3f00
            ctx->SetFpuBits(2, ctx->GetU32(1)); // mtc1 $1, $f2
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]); // mul.s $f1, $f1, $f3
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]); // mul.s $f0, $f0, $f2
            var cond_0x3D09C4 = true; // b
            ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[0]); // sub.s $f0, $f1, $f0
            if (cond_0x3D09C4) goto label_Return;
            // Interior key: fetches key index-1 into sp+0x00 and key index+1 into sp+0x20.
            label_Neighbors:
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu $a0, $s0, $zero
            ctx->SetU64(31, 0x003D0908ul);
            ctx->SetS32(5, ctx->GetS32(17) + ~0x00); // addiu $a1, $s1, -1
            sub_003CFFD0(ctx, ram); // jal 0x3cffd0
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu $a0, $s0, $zero
            ctx->SetS32(5, ctx->GetS32(17) + 1); // addiu $a1, $s1, 1
            ctx->SetU64(31, 0x003D0918ul);
            ctx->SetS32(6, ctx->GetS32(29) + 0x20); // addiu $a2, $sp, 0x20
            sub_003CFFD0(ctx, ram); // jal 0x3cffd0
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x38)); // lwc1 $f4, 56($sp)
            ctx->SetS32(5, ctx->GetS32(29) + 0x38); // addiu $a1, $sp, 0x38
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00)); // lwc1 $f20, 0($sp)
            ctx->SetS32(6, ctx->GetS32(29) + 0x30); // addiu $a2, $sp, 0x30
            ctx->SetS32(1, 0x40490000); // lui $1, 0x4049
            ctx->SetU64(1, ctx->GetU64(1) | 0xFDB); // ori $1, $1, 0xfdb
            ctx->SetFpuBits(3, ctx->GetU32(1)); // mtc1 $1, $f3
            ctx->F[1] = Ps2Float.Sub(ctx->F[4], ctx->F[20]); // sub.s $f1, $f4, $f20
            // The integer fields at +4 of the previous, current and next samples give two signed
            // spans. $v0 is current - previous and $v1 is next - current.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x14)); // lw $a0, 20($sp)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x04)); // lw $v0, 4($sp)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x24)); // lw $v1, 36($sp)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x20)); // lwc1 $f0, 32($sp)
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[1]); // c.lt.s $f3, $f1
            ctx->SetS32(2, ctx->GetS32(4) - ctx->GetS32(2)); // subu $v0, $a0, $v0
            ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4)); // subu $v1, $v1, $a0
            var cond_0x3D0BE4 = !ctx->Cop1Condition; // bc1f
            // The next angle is copied to 0x30 before wrapping, so the fetched buffer at 0x20
            // keeps its raw value.
            Ps2Memory.Write32(ctx, ram,  (ctx->GetU32(29) + 0x30), ctx->GetFpuBits(0)); // swc1 $f0, 48($sp)
            if (!cond_0x3D0BE4) 
            {
                ctx->SetS32(1, 0x40C90000); // lui $1, 0x40c9
                ctx->SetU64(1, ctx->GetU64(1) | 0xFDB); // ori $1, $1, 0xfdb
                ctx->SetFpuBits(2, ctx->GetU32(1)); // mtc1 $1, $f2
                ctx->SetFpuBits(1, ctx->GetFpuBits(4)); // mov.s $f1, $f4
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[2]); // sub.s $f1, $f1, $f2
                while (true)
                {
                    {
                        ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[20]); // sub.s $f0, $f1, $f20
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[0]); // c.lt.s $f3, $f0
                        var cond_0x3D0C04 = !ctx->Cop1Condition; // bc1f
                        if (cond_0x3D0C04) break;
                        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[2]); // sub.s $f1, $f1, $f2
                    }
                }
                // $a1 still points at 0x38, so the current angle is wrapped in place relative to
                // the previous angle.
                Ps2Memory.Write32(ctx, ram,  ctx->GetU32(5), ctx->GetFpuBits(1)); // swc1 $f1, 0($a1)
            }
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))); // lwc1 $f2, 0($a1)
            ctx->SetS32(1, -0x3FB70000); // lui $1, 0xc049
            ctx->SetU64(1, ctx->GetU64(1) | 0xFDB); // ori $1, $1, 0xfdb
            ctx->SetFpuBits(3, ctx->GetU32(1)); // mtc1 $1, $f3
            ctx->F[0] = Ps2Float.Sub(ctx->F[2], ctx->F[20]); // sub.s $f0, $f2, $f20
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[3]); // c.lt.s $f0, $f3
            var cond_0x3D0C38 = !ctx->Cop1Condition; // bc1f
            // $a0 becomes the total span from previous to next. It is the divisor below.
            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(3)); // addu $a0, $v0, $v1
            if (!cond_0x3D0C38) 
            {
                ctx->SetS32(1, 0x40C90000); // lui $1, 0x40c9
                ctx->SetU64(1, ctx->GetU64(1) | 0xFDB); // ori $1, $1, 0xfdb
                ctx->SetFpuBits(4, ctx->GetU32(1)); // mtc1 $1, $f4
                while (true)
                {
                    {
                        ctx->F[1] = Ps2Float.Add(ctx->F[2], ctx->F[4]); // add.s $f1, $f2, $f4
                        ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[20]); // sub.s $f0, $f1, $f20
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[3]); // c.lt.s $f0, $f3
                        {
                            var loopCond_0x3D0C60 = ctx->Cop1Condition;
                            ctx->SetFpuBits(2, ctx->GetFpuBits(1)); // mov.s $f2, $f1
                            if (!loopCond_0x3D0C60) break;
                        }
                    }
                }
                Ps2Memory.Write32(ctx, ram,  ctx->GetU32(5), ctx->GetFpuBits(1)); // swc1 $f1, 0($a1)
            }
            // The next angle is wrapped relative to the previous angle, not the current one.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x30)); // lwc1 $f0, 48($sp)
            ctx->SetS32(1, 0x40490000); // lui $1, 0x4049
            ctx->SetU64(1, ctx->GetU64(1) | 0xFDB); // ori $1, $1, 0xfdb
            ctx->SetFpuBits(2, ctx->GetU32(1)); // mtc1 $1, $f2
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[20]); // sub.s $f0, $f0, $f20
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]); // c.lt.s $f2, $f0
            if (!ctx->Cop1Condition) 
            {
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))); // lwc1 $f2, 0($a2)
            }
            else
            {
                ctx->SetS32(1, 0x40C90000); // lui $1, 0x40c9
                ctx->SetU64(1, ctx->GetU64(1) | 0xFDB); // ori $1, $1, 0xfdb
                ctx->SetFpuBits(3, ctx->GetU32(1)); // mtc1 $1, $f3
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))); // lwc1 $f1, 0($a2)
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]); // sub.s $f1, $f1, $f3
                while (true)
                {
                    {
                        ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[20]); // sub.s $f0, $f1, $f20
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]); // c.lt.s $f2, $f0
                        var cond_0x3D0D14 = !ctx->Cop1Condition; // bc1f
                        if (cond_0x3D0D14) break;
                        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]); // sub.s $f1, $f1, $f3
                    }
                }
                Ps2Memory.Write32(ctx, ram,  ctx->GetU32(6), ctx->GetFpuBits(1)); // swc1 $f1, 0($a2)
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))); // lwc1 $f2, 0($a2)
            }
            ctx->SetS32(1, -0x3FB70000); // lui $1, 0xc049
            ctx->SetU64(1, ctx->GetU64(1) | 0xFDB); // ori $1, $1, 0xfdb
            ctx->SetFpuBits(3, ctx->GetU32(1)); // mtc1 $1, $f3
            ctx->F[0] = Ps2Float.Sub(ctx->F[2], ctx->F[20]); // sub.s $f0, $f2, $f20
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[3]); // c.lt.s $f0, $f3
            if (ctx->Cop1Condition) 
            {
                ctx->SetS32(1, 0x40C90000); // lui $1, 0x40c9
                ctx->SetU64(1, ctx->GetU64(1) | 0xFDB); // ori $1, $1, 0xfdb
                ctx->SetFpuBits(4, ctx->GetU32(1)); // mtc1 $1, $f4
                while (true)
                {
                    {
                        ctx->F[1] = Ps2Float.Add(ctx->F[2], ctx->F[4]); // add.s $f1, $f2, $f4
                        ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[20]); // sub.s $f0, $f1, $f20
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[3]); // c.lt.s $f0, $f3
                        {
                            var loopCond_0x3D0D68 = ctx->Cop1Condition;
                            ctx->SetFpuBits(2, ctx->GetFpuBits(1)); // mov.s $f2, $f1
                            if (!loopCond_0x3D0D68) break;
                        }
                    }
                }
                Ps2Memory.Write32(ctx, ram,  ctx->GetU32(6), ctx->GetFpuBits(1)); // swc1 $f1, 0($a2)
            }
            // A zero flag scales by the incoming span ($v0). Any other value scales by the
            // outgoing span ($v1).
            var cond_0x3D0DA0 = !(ctx->GetU64(18) == ctx->GetU64(0)); // bne $s2, $zero
            // $f2 is the current key's float at +8. It weights the incoming difference by 1+value
            // and the outgoing one by 1-value.
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x18)); // lwc1 $f2, 24($sp)
            if (!cond_0x3D0DA0) 
            {
                ctx->SetFpuBits(7, ctx->GetU32(2)); // mtc1 $v0, $f7
                ctx->F[7] = Ps2Float.CvtSW((int)ctx->GetFpuBits(7)); // cvt.s.w $f7, $f7
            }
            else
            {
                ctx->SetFpuBits(7, ctx->GetU32(3)); // mtc1 $v1, $f7
                ctx->F[7] = Ps2Float.CvtSW((int)ctx->GetFpuBits(7)); // cvt.s.w $f7, $f7
            }
            ctx->SetFpuBits(5, ctx->GetU32(4)); // mtc1 $a0, $f5
            ctx->F[5] = Ps2Float.CvtSW((int)ctx->GetFpuBits(5)); // cvt.s.w $f5, $f5
            ctx->SetS32(1, 0x3F800000); // lui $1, 0x3f80
            ctx->SetFpuBits(4, ctx->GetU32(1)); // mtc1 $1, $f4
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x38)); // lwc1 $f6, 56($sp)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x30)); // lwc1 $f0, 48($sp)
            // Result = ((cur - prev)(1+k) + (next - cur)(1-k)) · span / total, where k is that
            // float. For example, prev 0, cur 1, next 3, k 0 and spans 2 and 2 give (1 + 2) · 2 /
            // 4 = 1.5.
            ctx->F[3] = Ps2Float.Sub(ctx->F[4], ctx->F[2]); // sub.s $f3, $f4, $f2
            ctx->F[1] = Ps2Float.Sub(ctx->F[6], ctx->F[20]); // sub.s $f1, $f6, $f20
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[6]); // sub.s $f0, $f0, $f6
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[4]); // add.s $f2, $f2, $f4
            ctx->F[7] = Ps2Float.Div(ctx->F[7], ctx->F[5]); // div.s $f7, $f7, $f5
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]); // mul.s $f0, $f0, $f3
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]); // mul.s $f1, $f1, $f2
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]); // add.s $f1, $f1, $f0
            ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[7]); // mul.s $f0, $f1, $f7
            // All exits meet here with the result already in $f0. Only the saved registers, $ra
            // and the stack pointer are restored.
            label_Return:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70)); // lq $s0, 112($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60)); // lq $s1, 96($sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50)); // lq $s2, 80($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram,  (ctx->GetU32(29) + 0x40))); // ld $ra, 64($sp)
            // $f20 is restored last from sp+0x80, the slot spilled in the prologue, so callers see
            // it unchanged.
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x80)); // lwc1 $f20, 128($sp)
            ctx->SetS32(29, ctx->GetS32(29) + 0x90); // addiu $sp, $sp, 144
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
            return;
        }
    }
}

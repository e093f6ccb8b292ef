/*
 * These routines move 24-byte blocks and eight-float arrays in emulated memory, using the MIPS
 * register convention: $4 and $5 carry pointers in, and $31 holds the return address. sub_003A3BA0
 * pushes the block at offset 32 of the record at $4 into a stack of 24-byte slots starting at
 * offset 568 and increments the count word at offset 956. sub_003A3BF0 undoes one push and then
 * calls code whose address it reads from a global word. sub_003A3B20 copies the current block, or
 * a fixed default block when the count is not positive, into the buffer at $5. sub_003A3A78
 * combines eight floats at $4 with eight at $5 and then calls through the neighbouring global
 * word. Each body runs only when RuntimeDispatcher.CheckEntry returns false, and each ends by
 * handing $31 to RuntimeDispatcher.OnReturn.
 */
namespace Castaway.Generated;

using System.Runtime.Intrinsics;
using Castaway.Core;

/// <summary>
/// Recompiled MIPS functions.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Let a be the eight floats at $4 and b the eight at $5. Slots 0–3 become a[i]*b[i] and slots
    /// 4–7 become a[i]+b[i], written back in place at $4. For example, a[0]=2 and b[0]=3 give 6,
    /// and a[4]=1 and b[4]=0.5 give 1.5. Both $2 and $4 still hold that address when the indirect
    /// call is made.
    /// </summary>
    public static void sub_003A3A78(CpuContext* ctx, byte* ram)
    {
        // Entry
        if (RuntimeDispatcher.CheckEntry(0x003A3A78u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        (*ctx).SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0)) /* daddu $2, $4, $0 */;
        // The return address is saved in the 16-byte frame because the jalr below overwrites $31.
        // It is read back from this same stack slot before returning.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29)/* sq $31,0($29) */, (*ctx).GetU64(31));
        (*ctx).SetS32(6, 5439488) /* lui $6,0x0053 */;
        (*ctx).SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)))/* lwc1 $f3,0($5) */;
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)))/* lwc1 $f0,0($2) */;
        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4u))/* lwc1 $f1,4($2) */;
        (*ctx).F[0] = Ps2Float.Mul((*ctx).F[0], (*ctx).F[3]) /* mul.s $f0,$f0,$f3 */;
        (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 8u))/* lwc1 $f2,8($2) */;
        (*ctx).SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 12u))/* lwc1 $f3,12($2) */;
        (*ctx).SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 16u))/* lwc1 $f4,16($2) */;
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2)/* swc1 $f0,0($2) */, (*ctx).GetFpuBits(0));
        (*ctx).SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 20u))/* lwc1 $f5,20($2) */;
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 4u))/* lwc1 $f0,4($5) */;
        (*ctx).SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 24u))/* lwc1 $f6,24($2) */;
        (*ctx).F[1] = Ps2Float.Mul((*ctx).F[1], (*ctx).F[0]) /* mul.s $f1,$f1,$f0 */;
        (*ctx).SetFpuBits(7, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 28u))/* lwc1 $f7,28($2) */;
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 4u/* swc1 $f1,4($2) */, (*ctx).GetFpuBits(1));
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 8u))/* lwc1 $f0,8($5) */;
        (*ctx).F[2] = Ps2Float.Mul((*ctx).F[2], (*ctx).F[0]) /* mul.s $f2,$f2,$f0 */;
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 8u/* swc1 $f2,8($2) */, (*ctx).GetFpuBits(2));
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 12u))/* lwc1 $f0,12($5) */;
        (*ctx).F[3] = Ps2Float.Mul((*ctx).F[3], (*ctx).F[0]) /* mul.s $f3,$f3,$f0 */;
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 12u/* swc1 $f3,12($2) */, (*ctx).GetFpuBits(3));
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 16u))/* lwc1 $f0,16($5) */;
        (*ctx).F[4] = Ps2Float.Add((*ctx).F[4], (*ctx).F[0]) /* add.s $f4,$f4,$f0 */;
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 16u/* swc1 $f4,16($2) */, (*ctx).GetFpuBits(4));
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 20u))/* lwc1 $f0,20($5) */;
        (*ctx).F[5] = Ps2Float.Add((*ctx).F[5], (*ctx).F[0]) /* add.s $f5,$f5,$f0 */;
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 20u/* swc1 $f5,20($2) */, (*ctx).GetFpuBits(5));
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 24u))/* lwc1 $f0,24($5) */;
        (*ctx).F[6] = Ps2Float.Add((*ctx).F[6], (*ctx).F[0]) /* add.s $f6,$f6,$f0 */;
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 24u/* swc1 $f6,24($2) */, (*ctx).GetFpuBits(6));
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 28u))/* lwc1 $f0,28($5) */;
        (*ctx).F[7] = Ps2Float.Add((*ctx).F[7], (*ctx).F[0]) /* add.s $f7,$f7,$f0 */;
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 28u/* swc1 $f7,28($2) */, (*ctx).GetFpuBits(7));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 4294940828u))/* lw $3,-26468($6) */;
        uint flushTarget = (*ctx).GetU32(3);
        (*ctx).SetU64(31, 0x3A3B14ul)/* jalr $31,$3 (ret=0x3A3B14) */;
        // After the called code returns, $31 is reloaded from the stack rather than left at
        // 0x3A3B14, so OnReturn goes back to this routine's own caller.
        RuntimeDispatcher.CallIndirect(flushTarget, ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)))/* lq $31,0($29) */;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        // jr $31 (return)
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Copies 24 bytes into the buffer at $5: the record's bytes 32–55 when the count word at
    /// offset 956 is positive, otherwise a fixed block at 0x530000 − 21616 (0x52AB90). No stack
    /// frame is set up because no call is made.
    /// </summary>
    public static void sub_003A3B20(CpuContext* ctx, byte* ram)
    {
        // Entry
        if (RuntimeDispatcher.CheckEntry(0x003A3B20u, ctx, ram)) return;
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 956u))/* lw $2,956($4) */;
        // The comparison is signed, so a count of zero or a negative count both take the
        // fixed-block path.
        bool hasEntries = (*ctx).GetS64(2) > 0L;
        (*ctx).SetS32(2, 5439488) /* lui $2,0x0053 */;
        // $2 is set to 0x530000 before the branch on both paths. The positive path overwrites it
        // with the first loaded doubleword, and the other path uses it as the base address.
        if (hasEntries)
        {
            // Each ldl/ldr pair assembles one 64-bit value from an address of any alignment: ldl
            // covers the high end at offset+7 and ldr the low end. Three pairs move bytes 32–55.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(4) + 39u) /* ldl $2,39($4) */;
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(4) + 32u) /* ldr $2,32($4) */;
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (*ctx).GetU32(4) + 47u) /* ldl $3,47($4) */;
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, (*ctx).GetU32(4) + 40u) /* ldr $3,40($4) */;
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (*ctx).GetU32(4) + 55u) /* ldl $6,55($4) */;
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, (*ctx).GetU32(4) + 48u) /* ldr $6,48($4) */;
            // The sdl/sdr pairs write the three doublewords to $5+0..23 with the same split, so $5
            // needs no 8-byte alignment.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(5) + 7u) /* sdl $2,7($5) */;
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(5)) /* sdr $2,0($5) */;
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (*ctx).GetU32(5) + 15u) /* sdl $3,15($5) */;
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, (*ctx).GetU32(5) + 8u) /* sdr $3,8($5) */;
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (*ctx).GetU32(5) + 23u) /* sdl $6,23($5) */;
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, (*ctx).GetU32(5) + 16u) /* sdr $6,16($5) */;
            // return
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            return;
        }
        (*ctx).SetS32(7, (*ctx).GetS32(2) + -21616);
        // The base in $7 is 0x530000 + (−21616) = 0x52AB90, and the same three unaligned pairs
        // read the default block from it.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (*ctx).GetU32(7) + 7u) /* ldl $3,7($7) */;
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, (*ctx).GetU32(7)) /* ldr $3,0($7) */;
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (*ctx).GetU32(7) + 15u) /* ldl $4,15($7) */;
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (*ctx).GetU32(7) + 8u) /* ldr $4,8($7) */;
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (*ctx).GetU32(7) + 23u) /* ldl $6,23($7) */;
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, (*ctx).GetU32(7) + 16u) /* ldr $6,16($7) */;
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (*ctx).GetU32(5) + 7u) /* sdl $3,7($5) */;
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (*ctx).GetU32(5)) /* sdr $3,0($5) */;
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (*ctx).GetU32(5) + 15u) /* sdl $4,15($5) */;
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (*ctx).GetU32(5) + 8u) /* sdr $4,8($5) */;
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (*ctx).GetU32(5) + 23u) /* sdl $6,23($5) */;
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, (*ctx).GetU32(5) + 16u) /* sdr $6,16($5) */;
        // return
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    /// <summary>
    /// Pushes the block at offsets 32–55 into the slot chosen by the count at offset 956, then
    /// increments the count. With count 2, the slot offset is 2*24 = 48, so bytes land at
    /// $4+616..639 and the count becomes 3.
    /// </summary>
    public static void sub_003A3BA0(CpuContext* ctx, byte* ram)
    {
        // Entry
        if (RuntimeDispatcher.CheckEntry(0x003A3BA0u, ctx, ram)) return;
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 956u))/* lw $2,956($4) */;
        (*ctx).SetS32(3, 24);
        // Only the low 32 bits of the product reach $5 through LO. HI receives the upper half, as
        // mult sets it.
        long product_1 = (long)(*ctx).GetS32(2) * (long)(*ctx).GetS32(3)/* mult $5,$2,$3 */;
        (*ctx).LO = (ulong)(int)product_1;
        (*ctx).HI = (ulong)(int)(product_1 >> 32);
        (*ctx).SetS32(5, (int)product_1/* mflo $5 */);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
        (*ctx).SetS32(3, (*ctx).GetS32(5) + (*ctx).GetS32(4));
        // Loads use $4 directly while stores use $3 = $4 + count*24. The destination is therefore
        // fixed by the count read before it is incremented.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (*ctx).GetU32(4) + 39u) /* ldl $6,39($4) */;
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, (*ctx).GetU32(4) + 32u) /* ldr $6,32($4) */;
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (*ctx).GetU32(4) + 47u) /* ldl $7,47($4) */;
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, (*ctx).GetU32(4) + 40u) /* ldr $7,40($4) */;
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (*ctx).GetU32(4) + 55u) /* ldl $8,55($4) */;
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, (*ctx).GetU32(4) + 48u) /* ldr $8,48($4) */;
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (*ctx).GetU32(3) + 575u) /* sdl $6,575($3) */;
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, (*ctx).GetU32(3) + 568u) /* sdr $6,568($3) */;
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (*ctx).GetU32(3) + 583u) /* sdl $7,583($3) */;
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, (*ctx).GetU32(3) + 576u) /* sdr $7,576($3) */;
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (*ctx).GetU32(3) + 591u) /* sdl $8,591($3) */;
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (*ctx).GetU32(3) + 584u) /* sdr $8,584($3) */;
        // The incremented count is written after the copy, so it names the next free slot for the
        // following push.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 956u/* sw $2,956($4) */, (*ctx).GetU32(2));
        // return
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Reverses sub_003A3BA0. It decrements the count at offset 956, then copies slot count−1 (at
    /// 568 + (count−1)*24) back to offsets 32–55. With count 3, the count becomes 2, the offset is
    /// 48, and bytes are read from $4+616..639.
    /// </summary>
    public static void sub_003A3BF0(CpuContext* ctx, byte* ram)
    {
        // Entry
        if (RuntimeDispatcher.CheckEntry(0x003A3BF0u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        (*ctx).SetU64(3, (*ctx).GetU64(4) + (*ctx).GetU64(0)) /* daddu $3,$4,$0 */;
        // $31 is saved here because the jalr below replaces it, and it is restored from this slot
        // after the call.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29)/* sq $31,0($29) */, (*ctx).GetU64(31));
        (*ctx).SetS32(5, 24);
        (*ctx).SetS32(6, 5439488) /* lui $6,0x0053 */;
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 956u))/* lw $2,956($3) */;
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
        // The decremented count is multiplied by the slot size, so a new count of 1 selects offset
        // 24.
        long product_1 = (long)(*ctx).GetS32(2) * (long)(*ctx).GetS32(5)/* mult $7,$2,$5 */;
        (*ctx).LO = (ulong)(int)product_1;
        (*ctx).HI = (ulong)(int)(product_1 >> 32);
        (*ctx).SetS32(7, (int)product_1/* mflo $7 */);
        // The decremented count is stored before the copy, using the value still in $2. $2 is then
        // reused to hold the third loaded doubleword.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 956u/* sw $2,956($3) */, (*ctx).GetU32(2));
        (*ctx).SetS32(5, (*ctx).GetS32(7) + (*ctx).GetS32(3));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (*ctx).GetU32(5) + 575u) /* ldl $8,575($5) */;
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, (*ctx).GetU32(5) + 568u) /* ldr $8,568($5) */;
        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (*ctx).GetU32(5) + 583u) /* ldl $9,583($5) */;
        Ps2Memory.LoadDoubleRight(ctx, ram, 9, (*ctx).GetU32(5) + 576u) /* ldr $9,576($5) */;
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(5) + 591u) /* ldl $2,591($5) */;
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(5) + 584u) /* ldr $2,584($5) */;
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (*ctx).GetU32(3) + 39u) /* sdl $8,39($3) */;
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (*ctx).GetU32(3) + 32u) /* sdr $8,32($3) */;
        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (*ctx).GetU32(3) + 47u) /* sdl $9,47($3) */;
        Ps2Memory.StoreDoubleRight(ctx, ram, 9, (*ctx).GetU32(3) + 40u) /* sdr $9,40($3) */;
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(3) + 55u) /* sdl $2,55($3) */;
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(3) + 48u) /* sdr $2,48($3) */;
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 4294940824u))/* lw $2,-26472($6) */;
        // The target address comes from the word at 0x530000 − 26472 (0x529898).
        uint flushTarget = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 0x3A3C54ul)/* jalr $31,$2 (ret=0x3A3C54) */;
        (*ctx).SetS32(4, (*ctx).GetS32(3) + 32) /* addiu $4,$3,32 */;
        // $4 is set to $3 + 32 in the jalr delay slot, after $31 but before the call. This way the
        // called code receives the address of the block just restored as its first argument.
        RuntimeDispatcher.CallIndirect(flushTarget, ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)))/* lq $31,0($29) */;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        // jr $31 (return)
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}

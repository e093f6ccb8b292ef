using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Each method replays one guest routine on ctx and ram. Registers are addressed by number as in
/// the instruction comments: 0 is $zero, 4-7 are arguments, 16-20 are saved, 29 is the stack and 31
/// the return address. A branch's delay-slot instruction runs before the if, after the condition is
/// captured, so it takes effect on both paths and cannot change the outcome.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Detaches the record in a1 from its parent, given the base block in a0. It clears the
    /// record's slot bit (byte +53) in the parent's mask at +50 and zeroes the parent's halfword at
    /// +34 + 2 * slot. It adds the record's count at +28 and its floats at +12, +16 and +20 into
    /// the parent's. It then decrements the word at base + 4252 and pushes the record's index onto
    /// the free list headed at base + 4242. sllv uses only the low 5 bits of the slot, and slots 8
    /// and up leave the 8-bit mask unchanged.
    /// </summary>
    public static unsafe void sub_003BE9F8(CpuContext* ctx, byte* ram)
    {
        // A true result ends the call without running the body or calling OnReturn.
        if (RuntimeDispatcher.CheckEntry(0x003BE9F8, ctx, ram)) return;

        // 003BE9F8 addu         $t0 $a1 $zero
        ctx->SetU64(8, ctx->GetU64(5) + ctx->GetU64(0));
        // 003BE9FC addu         $t1 $a0 $zero
        ctx->SetU64(9, ctx->GetU64(4) + ctx->GetU64(0));
        // 003BEA00 lhu          $a0 32 ($t0)
        ctx->SetZ32(4, Ps2Memory.Read16(ctx, ram, ctx->GetU32(8) + 32u));
        // 003BEA04 beqz         $a0 $L1
        bool branchCond_3BEA04 = ctx->GetU64(4) == ctx->GetU64(0);
        // 003BEA08 ori          $v0 $zero 56
        ctx->SetS32(2, 56);
        // A nonzero halfword at +32 names the parent as an index into the 56-byte records at
        // *(base + 4244); index 3 gives table + 168. Index 0 leaves a3 at 0.
        if (!branchCond_3BEA04)
        {
            // 003BEA0C lw           $v1 4244 ($t1)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 4244u));
            // 003BEA10 mult         $v0 $a0 $v0
            long product_3BEA10 = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
            // mult fills LO and HI with the sign-extended low and high words of the 64-bit
            // product, as the hardware does, and also writes the low word to the destination, so
            // later reads of LO or HI see the same values.
            ctx->LO = (ulong)(int)(product_3BEA10);
            ctx->HI = (ulong)(int)(product_3BEA10 >> 32);
            ctx->SetS32(2, (int)product_3BEA10);
            // 003BEA14 b            $L2
            // 003BEA18 addu         $a3 $v1 $v0
            ctx->SetS32(7, ctx->GetS32(3) + ctx->GetS32(2));
        }
        else
        {
            // 003BEA1C addu         $a3 $zero $zero
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // 003BEA20 lbu          $a0 53 ($t0)
        ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(8) + 53u));
        // 003BEA24 ori          $v0 $zero 1
        ctx->SetS32(2, 1);
        // 003BEA28 lbu          $v1 50 ($a3)
        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + 50u));
        // 003BEA2C addiu        $a1 $a3 12
        ctx->SetS32(5, ctx->GetS32(7) + 12);
        // 003BEA30 sllv         $v0 $v0 $a0
        ctx->SetS32(2, (int)ctx->GetU32(2) << (int)(ctx->GetU32(4) & 31));
        // 003BEA34 addiu        $a2 $t0 12
        ctx->SetS32(6, ctx->GetS32(8) + 12);
        // 003BEA38 nor          $v0 $zero $v0
        ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(2)));
        // 003BEA3C and          $v1 $v1 $v0
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
        // 003BEA40 sb           $v1 50 ($a3)
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(7) + 50u, (byte)(ctx->GetU32(3)));
        // 003BEA44 lbu          $v0 53 ($t0)
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(8) + 53u));
        // 003BEA48 sll          $v0 $v0 1
        ctx->SetS32(2, (int)ctx->GetU32(2) << 1);
        // 003BEA4C addu         $v0 $a3 $v0
        ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
        // 003BEA50 sh           $zero 34 ($v0)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 34u, (ushort)(ctx->GetU32(0)));
        // 003BEA54 lw           $v1 28 ($t0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 28u));
        // 003BEA58 lw           $v0 28 ($a3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28u));
        // 003BEA5C lwc1         $f1 12 ($a3)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 12u));
        // 003BEA60 addu         $v0 $v0 $v1
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        // 003BEA64 sw           $v0 28 ($a3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 28u, (uint)(ctx->GetU32(2)));
        // 003BEA68 lwc1         $f0 12 ($t0)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 12u));
        // 003BEA6C add.s        $f1 $f1 $f0
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
        // 003BEA70 swc1         $f1 12 ($a3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 12u, ctx->GetFpuBits(1));
        // 003BEA74 lwc1         $f3 4 ($a2)
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        // 003BEA78 lwc1         $f0 4 ($a1)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
        // 003BEA7C lwc1         $f2 8 ($a1)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
        // 003BEA80 add.s        $f0 $f0 $f3
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
        // 003BEA84 swc1         $f0 4 ($a1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetFpuBits(0));
        // 003BEA88 lwc1         $f1 8 ($a2)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
        // 003BEA8C add.s        $f2 $f2 $f1
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
        // 003BEA90 swc1         $f2 8 ($a1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetFpuBits(2));
        // 003BEA94 lw           $v0 4252 ($t1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 4252u));
        // 003BEA98 addiu        $v0 $v0 -1
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        // 003BEA9C beq          $t0 $zero $L3
        bool branchCond_3BEA9C = ctx->GetU64(8) == ctx->GetU64(0);
        // 003BEAA0 sw           $v0 4252 ($t1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 4252u, (uint)(ctx->GetU32(2)));
        // Recovers the record index from its address: (t0 - table base) times the constant, with
        // the low word kept, then shifted right by 3 and cut to 16 bits. This is exact only when
        // the offset is a whole number of 56-byte records. Offset 112 gives a low word of 16, and
        // 16 >> 3 = 2. A null t0 yields index 0 instead.
        if (!branchCond_3BEA9C)
        {
            // 003BEAA4 lw           $v0 4244 ($t1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 4244u));
            // 003BEAA8 lui          $v1 46811
            ctx->SetS32(3, unchecked((int)(46811u << 16)));
            // 003BEAAC ori          $v1 $v1 28087
            ctx->SetU64(3, ctx->GetU64(3) | 28087ul);
            // 003BEAB0 subu         $v0 $t0 $v0
            ctx->SetS32(2, ctx->GetS32(8) - ctx->GetS32(2));
            // 003BEAB4 mult         $v0 $v0 $v1
            long product_3BEAB4 = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
            ctx->LO = (ulong)(int)(product_3BEAB4);
            ctx->HI = (ulong)(int)(product_3BEAB4 >> 32);
            ctx->SetS32(2, (int)product_3BEAB4);
            // 003BEAB8 sra          $v0 $v0 3
            ctx->SetS32(2, ctx->GetS32(2) >> 3);
            // 003BEABC b            $L4
            // 003BEAC0 andi         $v0 $v0 65535
            ctx->SetU64(2, ctx->GetU64(2) & 65535ul);
        }
        else
        {
            // 003BEAC4 addu         $v0 $zero $zero
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // 003BEAC8 addu         $a1 $v0 $zero
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        // 003BEACC beqz         $a1 $L5
        bool branchCond_3BEACC = ctx->GetU64(5) == ctx->GetU64(0);
        // 003BEAD0 ori          $v0 $zero 56
        ctx->SetS32(2, 56);
        // Index 0 is never pushed. Otherwise the record's first halfword takes the old head from
        // 4242 and the record becomes the new head. Freeing 5 when the head is 9 writes 9 into
        // record 5 and 5 at 4242.
        if (!branchCond_3BEACC)
        {
            // 003BEAD4 lw           $v1 4244 ($t1)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 4244u));
            // 003BEAD8 mult         $v0 $a1 $v0
            long product_3BEAD8 = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)(product_3BEAD8);
            ctx->HI = (ulong)(int)(product_3BEAD8 >> 32);
            ctx->SetS32(2, (int)product_3BEAD8);
            // 003BEADC lhu          $a0 4242 ($t1)
            ctx->SetZ32(4, Ps2Memory.Read16(ctx, ram, ctx->GetU32(9) + 4242u));
            // 003BEAE0 addu         $v1 $v1 $v0
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            // 003BEAE4 sh           $a0 0 ($v1)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 0u, (ushort)(ctx->GetU32(4)));
            // 003BEAE8 sh           $a1 4242 ($t1)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(9) + 4242u, (ushort)(ctx->GetU32(5)));
        }
        // 003BEAEC jr           $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Walks the 511 eight-byte entries at base + 144, passing each live entry to the two calls and
    /// then marking it with -1. It then runs sub_003BEBD0, restarts the output count at 4272, and
    /// rebuilds the output array from the root record named at 4240. Last, it sets the word at 4248
    /// to 2.
    /// </summary>
    public static unsafe void sub_003BEAF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003BEAF8, ctx, ram)) return;

        // 003BEAF8 addiu        $sp $sp -112
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // 003BEAFC sq           $s1 80 ($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        // 003BEB00 sq           $s0 96 ($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        // 003BEB04 addu         $s1 $a0 $zero
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // 003BEB08 sq           $s2 64 ($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        // 003BEB0C addiu        $s0 $s1 144
        ctx->SetS32(16, ctx->GetS32(17) + 144);
        // 003BEB10 sq           $s3 48 ($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        // 003BEB14 ori          $s2 $zero 510
        ctx->SetS32(18, 510);
        // 003BEB18 sd           $ra 32 ($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        // 003BEB1C addiu        $s3 $zero -1
        ctx->SetS32(19, -1);
        // s2 counts from 510 down to 0, and the loop runs while it stays non-negative, so it
        // covers 511 entries, +144 through +4224. s0 advances by 8 in the delay slot.
        bool branchCond_3BEB6C;
        do
        {
            // 003BEB20 lw           $v0 4 ($s0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            // 003BEB24 beqz         $v0 $L7
            bool branchCond_3BEB24 = ctx->GetU64(2) == ctx->GetU64(0);
            // 003BEB28 addu         $a0 $s1 $zero
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // Entries whose word at +4 is zero skip both calls, but every entry, live or not,
            // leaves with -1 there.
            if (!branchCond_3BEB24)
            {
                // 003BEB2C lw           $v0 0 ($s0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                // 003BEB30 lbu          $v1 0 ($s0)
                ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 0u));
                // 003BEB34 addu         $a1 $sp $zero
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                // 003BEB38 srl          $a3 $v0 16
                ctx->SetS32(7, (int)ctx->GetU32(2) >>> 16);
                // 003BEB3C addiu        $a2 $sp 16
                ctx->SetS32(6, ctx->GetS32(29) + 16);
                // 003BEB40 srl          $v0 $v0 8
                ctx->SetS32(2, (int)ctx->GetU32(2) >>> 8);
                // 003BEB44 sb           $v1 0 ($sp)
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 0u, (byte)(ctx->GetU32(3)));
                // 003BEB48 sb           $v0 1 ($sp)
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 1u, (byte)(ctx->GetU32(2)));
                // 003BEB4C jal          $L8
                ctx->SetU64(31, 0x003BEB54ul);
                // 003BEB50 sb           $a3 2 ($sp)
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 2u, (byte)(ctx->GetU32(7)));
                // Bits 8-15 and 16-23 of the word at +0 go to sp+1 and sp+2 after the byte at +0
                // goes to sp+0, and a3 carries bits 16-31. For 0x00A1B2C3 that gives B2 and A1,
                // with a3 = 0x00A1. The third byte is stored in the jal delay slot, before the
                // call.
                sub_003BB518(ctx, ram);
                // 003BEB54 lw           $a2 4 ($s0)
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                // 003BEB58 addu         $a0 $s1 $zero
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // 003BEB5C jal          $L9
                ctx->SetU64(31, 0x003BEB64ul);
                // 003BEB60 addiu        $a1 $sp 16
                ctx->SetS32(5, ctx->GetS32(29) + 16);
                // sp+16 is the third argument of the first call and the second argument of this
                // one. The scratch areas sp+0..15 and sp+16..31 lie below the saved ra at sp+32.
                sub_003BB890(ctx, ram);
            }
            // 003BEB64 sw           $s3 4 ($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, (uint)(ctx->GetU32(19)));
            // 003BEB68 addiu        $s2 $s2 -1
            ctx->SetS32(18, ctx->GetS32(18) + -1);
            // 003BEB6C bgez         $s2 $L6
            branchCond_3BEB6C = ctx->GetS64(18) >= 0L;
            // 003BEB70 addiu        $s0 $s0 8
            ctx->SetS32(16, ctx->GetS32(16) + 8);
        } while (branchCond_3BEB6C);
        // 003BEB74 jal          $L10
        ctx->SetU64(31, 0x003BEB7Cul);
        // 003BEB78 addu         $a0 $s1 $zero
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // Runs before the root is looked up. 4272 is zeroed in the next delay slot whatever
        // sub_003BEBD0 left there, so output slots start again at 0.
        sub_003BEBD0(ctx, ram);
        // 003BEB7C lhu          $a0 4240 ($s1)
        ctx->SetZ32(4, Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 4240u));
        // 003BEB80 beqz         $a0 $L11
        bool branchCond_3BEB80 = ctx->GetU64(4) == ctx->GetU64(0);
        // 003BEB84 sw           $zero 4272 ($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4272u, (uint)(ctx->GetU32(0)));
        // Root index 0 passes a null record pointer; otherwise the pointer is table + 56 * index.
        if (!branchCond_3BEB80)
        {
            // 003BEB88 ori          $v0 $zero 56
            ctx->SetS32(2, 56);
            // 003BEB8C lw           $v1 4244 ($s1)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4244u));
            // 003BEB90 mult         $v0 $a0 $v0
            long product_3BEB90 = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)(product_3BEB90);
            ctx->HI = (ulong)(int)(product_3BEB90 >> 32);
            ctx->SetS32(2, (int)product_3BEB90);
            // 003BEB94 b            $L12
            // 003BEB98 addu         $a1 $v1 $v0
            ctx->SetS32(5, ctx->GetS32(3) + ctx->GetS32(2));
        }
        else
        {
            // 003BEB9C addu         $a1 $zero $zero
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // 003BEBA0 jal          $L13
        ctx->SetU64(31, 0x003BEBA8ul);
        // 003BEBA4 addu         $a0 $s1 $zero
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // 4248 is set only after the rebuild returns.
        sub_003BEC70(ctx, ram);
        // 003BEBA8 ori          $v0 $zero 2
        ctx->SetS32(2, 2);
        // 003BEBAC lq           $s0 96 ($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        // 003BEBB0 sw           $v0 4248 ($s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4248u, (uint)(ctx->GetU32(2)));
        // 003BEBB4 lq           $s1 80 ($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        // 003BEBB8 lq           $s2 64 ($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        // 003BEBBC lq           $s3 48 ($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // 003BEBC0 ld           $ra 32 ($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        // 003BEBC4 jr           $ra
        // 003BEBC8 addiu        $sp $sp 112
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        // The saved registers come back as full 128-bit values because they were stored with sq.
        // sp is restored in the jr delay slot, before OnReturn.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// While the count at 4272 is above the limit at 4256, repeats a pass. Each pass copies 4280
    /// into 4276 (1 on the first pass), resets 4280 to -1 and 4272 to 0, and calls sub_003BBC40
    /// with the root record. Nothing runs when the count is within the limit.
    /// </summary>
    public static unsafe void sub_003BEBD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003BEBD0, ctx, ram)) return;

        // 003BEBD0 addiu        $sp $sp -64
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // 003BEBD4 sq           $s0 48 ($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        // 003BEBD8 sq           $s1 32 ($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // 003BEBDC addu         $s0 $a0 $zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 003BEBE0 sq           $s2 16 ($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        // 003BEBE4 sd           $ra 0 ($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        // 003BEBE8 lw           $v1 4272 ($s0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4272u));
        // 003BEBEC lw           $v0 4256 ($s0)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4256u));
        // 003BEBF0 sltu         $v0 $v0 $v1
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0));
        // 003BEBF4 beq          $v0 $zero $L15
        bool branchCond_3BEBF4 = ctx->GetU64(2) == ctx->GetU64(0);
        // 003BEBF8 ori          $v0 $zero 1
        ctx->SetS32(2, 1);
        // sltu on sign-extended words orders them as unsigned 32-bit values, so 0xFFFFFFFF counts
        // as the largest. s1 ends as all ones: lui gives 0xFFFF0000 sign-extended, ori fills the
        // low half, and the word store writes -1.
        if (!branchCond_3BEBF4)
        {
            // 003BEBFC lui          $s1 65535
            ctx->SetS32(17, unchecked((int)(65535u << 16)));
            // 003BEC00 sw           $v0 4280 ($s0)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4280u, (uint)(ctx->GetU32(2)));
            // 003BEC04 ori          $s1 $s1 65535
            ctx->SetU64(17, ctx->GetU64(17) | 65535ul);
            // 003BEC08 ori          $s2 $zero 56
            ctx->SetS32(18, 56);
            // 003BEC0C lw           $v0 4280 ($s0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4280u));
            // The loop ends only once a pass leaves 4272 at or below 4256. Between passes 4280 is
            // read back and becomes the next value of 4276.
            while (true)
            {
                // 003BEC10 lhu          $v1 4240 ($s0)
                ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 4240u));
                // 003BEC14 sw           $v0 4276 ($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4276u, (uint)(ctx->GetU32(2)));
                // 003BEC18 sw           $s1 4280 ($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4280u, (uint)(ctx->GetU32(17)));
                // 003BEC1C beqz         $v1 $L17
                bool branchCond_3BEC1C = ctx->GetU64(3) == ctx->GetU64(0);
                // 003BEC20 sw           $zero 4272 ($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4272u, (uint)(ctx->GetU32(0)));
                // Root index 0 gives a null record pointer, as in sub_003BEAF8.
                if (!branchCond_3BEC1C)
                {
                    // 003BEC24 mult         $v1 $v1 $s2
                    long product_3BEC24 = (long)ctx->GetS32(3) * (long)ctx->GetS32(18);
                    ctx->LO = (ulong)(int)(product_3BEC24);
                    ctx->HI = (ulong)(int)(product_3BEC24 >> 32);
                    ctx->SetS32(3, (int)product_3BEC24);
                    // 003BEC28 lw           $v0 4244 ($s0)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4244u));
                    // 003BEC2C b            $L18
                    // 003BEC30 addu         $a1 $v0 $v1
                    ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(3));
                }
                else
                {
                    // 003BEC34 addu         $a1 $zero $zero
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                }
                // 003BEC38 jal          $L19
                ctx->SetU64(31, 0x003BEC40ul);
                // 003BEC3C addu         $a0 $s0 $zero
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003BBC40(ctx, ram);
                // 003BEC40 lw           $v1 4272 ($s0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4272u));
                // 003BEC44 lw           $v0 4256 ($s0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4256u));
                // 003BEC48 sltu         $v0 $v0 $v1
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0));
                // 003BEC4C bnez         $v0 $L16
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                // 003BEC50 lw           $v0 4280 ($s0)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4280u));
            }
        }
        // 003BEC54 lq           $s0 48 ($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // 003BEC58 lq           $s1 32 ($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // 003BEC5C lq           $s2 16 ($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // 003BEC60 ld           $ra 0 ($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        // 003BEC64 jr           $ra
        // 003BEC68 addiu        $sp $sp 64
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Given the base block in a0 and a record in a1, first visits the children in slots 0-7
    /// recursively. If the record's count at +28 is nonzero, it then writes the averages of its
    /// three sums into the next output slot. Children thus get lower slot numbers than their
    /// parent.
    /// </summary>
    public static unsafe void sub_003BEC70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003BEC70, ctx, ram)) return;

        // 003BEC70 addiu        $sp $sp -112
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        // 003BEC74 sq           $s2 64 ($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        // 003BEC78 sq           $s3 48 ($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        // 003BEC7C addu         $s2 $a1 $zero
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // 003BEC80 sq           $s0 96 ($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        // 003BEC84 sq           $s1 80 ($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        // 003BEC88 sq           $s4 32 ($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        // 003BEC8C sd           $ra 16 ($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // 003BEC90 lbu          $v0 50 ($s2)
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 50u));
        // 003BEC94 beqz         $v0 $L20
        bool branchCond_3BEC94 = ctx->GetU64(2) == ctx->GetU64(0);
        // 003BEC98 addu         $s3 $a0 $zero
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        // A zero mask at +50 skips the child loop.
        if (!branchCond_3BEC94)
        {
            // 003BEC9C addu         $s1 $zero $zero
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            // 003BECA0 ori          $s4 $zero 56
            ctx->SetS32(20, 56);
            // 003BECA4 addiu        $s0 $s2 34
            ctx->SetS32(16, ctx->GetS32(18) + 34);
            // s1 is the slot from 0 to 7, and s0 points at its child halfword, +34 through +48.
            bool branchCond_3BECE8;
            do
            {
                // 003BECA8 lbu          $v0 50 ($s2)
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 50u));
                // 003BECAC srav         $v0 $v0 $s1
                ctx->SetS32(2, ctx->GetS32(2) >> (int)(ctx->GetU32(17) & 31));
                // 003BECB0 andi         $v0 $v0 1
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                // 003BECB4 beqz         $v0 $L23
                // 003BECB8 nop
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    // 003BECE0 addiu        $s1 $s1 1
                    ctx->SetS32(17, ctx->GetS32(17) + 1);
                }
                else
                {
                    // 003BECBC lhu          $v1 0 ($s0)
                    ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 0u));
                    // 003BECC0 beqz         $v1 $L24
                    bool branchCond_3BECC0 = ctx->GetU64(3) == ctx->GetU64(0);
                    // 003BECC4 mult         $v1 $v1 $s4
                    long product_3BECC4 = (long)ctx->GetS32(3) * (long)ctx->GetS32(20);
                    // This mult sits in the delay slot, so it runs even for child index 0, when
                    // its result goes unused.
                    ctx->LO = (ulong)(int)(product_3BECC4);
                    ctx->HI = (ulong)(int)(product_3BECC4 >> 32);
                    ctx->SetS32(3, (int)product_3BECC4);
                    if (!branchCond_3BECC0)
                    {
                        // 003BECC8 lw           $v0 4244 ($s3)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4244u));
                        // 003BECCC b            $L25
                        // 003BECD0 addu         $a1 $v0 $v1
                        ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(3));
                    }
                    else
                    {
                        // 003BECD4 addu         $a1 $zero $zero
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    // 003BECD8 jal          $L26
                    ctx->SetU64(31, 0x003BECE0ul);
                    // 003BECDC addu         $a0 $s3 $zero
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    // Each level of nesting adds a 112-byte guest frame and a native frame. The
                    // callee saves s0-s4, so the slot counter and halfword pointer survive the
                    // call.
                    sub_003BEC70(ctx, ram);
                    // 003BECE0 addiu        $s1 $s1 1
                    ctx->SetS32(17, ctx->GetS32(17) + 1);
                }
                // 003BECE4 sltiu        $v0 $s1 8
                ctx->SetU64(2, (ulong)(ctx->GetU64(17) < 8ul ? 1 : 0));
                // 003BECE8 bnez         $v0 $L22
                branchCond_3BECE8 = ctx->GetU64(2) != ctx->GetU64(0);
                // 003BECEC addiu        $s0 $s0 2
                ctx->SetS32(16, ctx->GetS32(16) + 2);
            } while (branchCond_3BECE8);
        }
        // 003BECF0 lw           $v0 28 ($s2)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28u));
        // 003BECF4 beqz         $v0 $L27
        bool branchCond_3BECF4 = ctx->GetU64(2) == ctx->GetU64(0);
        // 003BECF8 lq           $s0 96 ($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        // A zero count at +28 gets no output slot and leaves +52 and 4272 untouched. Otherwise
        // 16256 << 16 is the bit pattern of 1.0f, so f1 becomes 1/count and the sums at +12, +16
        // and +20 are scaled into averages; count 4 with sum 10.0 gives 2.5. The record keeps its
        // slot number at +52 as one byte, so only the low 8 bits survive there, while 4272 keeps
        // the full count.
        if (!branchCond_3BECF4)
        {
            // 003BECFC bltz         $v0 $L28
            bool branchCond_3BECFC = ctx->GetS64(2) < 0L;
            // 003BED00 srl          $v1 $v0 1
            ctx->SetS32(3, (int)ctx->GetU32(2) >>> 1);
            // The count is taken as unsigned. With the top bit set it is halved with its low bit
            // kept as a sticky bit, converted, then doubled. So 0x80000001 converts as 0x40000001
            // and is then doubled, and the dropped bit still steers rounding.
            if (!branchCond_3BECFC)
            {
                // 003BED04 mtc1         $v0 $f0
                ctx->SetFpuBits(0, ctx->GetU32(2));
                // 003BED08 b            $L29
                // 003BED0C cvt.s.w      $f0 $f0
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            }
            else
            {
                // 003BED10 andi         $v0 $v0 1
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                // 003BED14 or           $v0 $v0 $v1
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                // 003BED18 mtc1         $v0 $f0
                ctx->SetFpuBits(0, ctx->GetU32(2));
                // 003BED1C cvt.s.w      $f0 $f0
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                // 003BED20 add.s        $f0 $f0 $f0
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[0]);
            }
            // 003BED24 lui          $at 16256
            ctx->SetS32(1, (int)(16256u << 16));
            // 003BED28 mtc1         $at $f1
            ctx->SetFpuBits(1, ctx->GetU32(1));
            // 003BED2C addiu        $v0 $s2 12
            ctx->SetS32(2, ctx->GetS32(18) + 12);
            // 003BED30 lw           $v1 4272 ($s3)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4272u));
            // 003BED34 ori          $a0 $zero 12
            ctx->SetS32(4, 12);
            // 003BED38 div.s        $f1 $f1 $f0
            ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[0]);
            // 003BED3C lwc1         $f3 8 ($v0)
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            // 003BED40 lwc1         $f2 4 ($v0)
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            // 003BED44 lwc1         $f0 12 ($s2)
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
            // 003BED48 mult         $v0 $v1 $a0
            long product_3BED48 = (long)ctx->GetS32(3) * (long)ctx->GetS32(4);
            // Slot n of the output array starts at base + 4332 + 12 * n, where n is the count at
            // 4272; n = 3 covers 4368 through 4379. 4332 + 12n is 8-aligned only for odd n, so the
            // first eight bytes move through the ldl/ldr and sdl/sdr pairs, which accept either
            // alignment. The third float goes with a plain sw.
            ctx->LO = (ulong)(int)(product_3BED48);
            ctx->HI = (ulong)(int)(product_3BED48 >> 32);
            ctx->SetS32(2, (int)product_3BED48);
            // 003BED4C mul.s        $f3 $f3 $f1
            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[1]);
            // 003BED50 addu         $v1 $v0 $s3
            ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(19));
            // 003BED54 mul.s        $f0 $f0 $f1
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            // 003BED58 mul.s        $f2 $f2 $f1
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
            // 003BED5C swc1         $f3 8 ($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(3));
            // 003BED60 swc1         $f0 0 ($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetFpuBits(0));
            // 003BED64 swc1         $f2 4 ($sp)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(2));
            // 003BED68 ldl          $a0 7 ($sp)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7u);
            // 003BED6C ldr          $a0 0 ($sp)
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 0u);
            // 003BED70 lw           $a1 8 ($sp)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            // 003BED74 sdl          $a0 4339 ($v1)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + 4339u);
            // 003BED78 sdr          $a0 4332 ($v1)
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(3) + 4332u);
            // 003BED7C sw           $a1 4340 ($v1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4340u, (uint)(ctx->GetU32(5)));
            // 003BED80 lw           $v0 4272 ($s3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4272u));
            // 003BED84 sb           $v0 52 ($s2)
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(18) + 52u, (byte)(ctx->GetU32(2)));
            // 003BED88 addiu        $v0 $v0 1
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            // 003BED8C sw           $v0 4272 ($s3)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4272u, (uint)(ctx->GetU32(2)));
            // 003BED90 lq           $s0 96 ($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        }
        // 003BED94 lq           $s1 80 ($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        // 003BED98 lq           $s2 64 ($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        // 003BED9C lq           $s3 48 ($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // 003BEDA0 lq           $s4 32 ($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // 003BEDA4 ld           $ra 16 ($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        // 003BEDA8 jr           $ra
        // 003BEDAC addiu        $sp $sp 112
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

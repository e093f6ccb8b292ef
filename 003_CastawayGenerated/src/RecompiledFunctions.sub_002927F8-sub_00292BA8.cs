using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Writes three floats at 0x00511580 only when $a1 is 0xFFFF and $a0 is nonzero. $f1 goes to +0
    /// and +4, and $f0 to +8.
    /// </summary>
    public static unsafe void sub_002927F8(CpuContext* ctx, byte* ram)
    {
        // A true result means an override has already handled this call, so the body is skipped.
        if (RuntimeDispatcher.CheckEntry(0x002927F8u, ctx, ram)) return; // sub_002927F8
        // ori zero-extends, so $v0 is exactly 0xFFFF. $a1 must match it in all 64 bits, so a
        // sign-extended -1 does not match.
        ctx->SetU64(2, ctx->GetU64(0) | 65535UL); // ori          $v0, $zero, 0xFFFF
        if (ctx->GetU64(5) == ctx->GetU64(2))
        {
            // The test is taken before the delay-slot lui below, which runs on both paths. A zero
            // $a0 skips the stores.
            bool isZero = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(3, 5308416); // lui          $v1, 0x0051
            if (!isZero)
            {
                ctx->SetS32(1, 1058209792); // lui          $at, 0x3F13
                // lui leaves the low 16 bits zero, so the OR just fills them in. The 0x3F13 and
                // 0xBF13 words differ only in the top bit, so $f0 is $f1 with its sign flipped.
                ctx->SetU64(1, ctx->GetU64(1) | 51695UL); // ori          $at, $at, 0xC9EF
                // This is a raw bit move, with no integer-to-float conversion.
                ctx->SetFpuBits(1, ctx->GetU32(1)); // mtc1         $at, $f1
                ctx->SetS32(1, -1089273856); // lui          $at, 0xBF13
                ctx->SetU64(1, ctx->GetU64(1) | 51695UL); // ori          $at, $at, 0xC9EF
                ctx->SetFpuBits(0, ctx->GetU32(1)); // mtc1         $at, $f0
                // 0x1580 is below 0x8000, so addiu adds no borrow and $v0 = 0x00511580. On this
                // path that value is also left in $v0 on return; on every other path $v0 stays
                // 0xFFFF.
                ctx->SetS32(2, ctx->GetS32(3) + 5504); // addiu        $v0, $v1, 0x1580
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 5504u, ctx->GetFpuBits(1)); // swc1         $f1, 0x1580($v1)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(0)); // swc1         $f0, 0x0008($v0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(1)); // swc1         $f1, 0x0004($v0)
            }
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr           $ra
    }

    /// <summary>
    /// Returns its first argument. daddu with $zero is a full 64-bit copy of $a0 into $v0.
    /// </summary>
    public static unsafe void sub_002928A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002928A8u, ctx, ram)) return; // sub_002928A8
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // daddu        $v0, $a0, $zero
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr           $ra
    }

    /// <summary>
    /// Copies 60 bytes from $a0+0x3D4 into a stack buffer. It then calls sub_0028BFE8 with $a0
    /// unchanged and $a1 pointing at the copy, and passes the callee's $v0 back. The frame holds
    /// the buffer at sp+0..59 and the saved $ra at sp+64.
    /// </summary>
    public static unsafe void sub_002928B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002928B0u, ctx, ram)) return; // sub_002928B0
        ctx->SetS32(29, ctx->GetS32(29) + -80); // addiu        $sp, $sp, -0x0050
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // daddu        $v0, $a0, $zero
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31)); // sd           $ra, 0x0040($sp)
        // ldl at +7 and ldr at +0 together make one doubleword load at any alignment. Seven such
        // pairs cover 0x3D4..0x40B.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 987u); // ldl          $v1, 0x03DB($v0)
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 980u); // ldr          $v1, 0x03D4($v0)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 995u); // ldl          $a2, 0x03E3($v0)
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 988u); // ldr          $a2, 0x03DC($v0)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(2) + 1003u); // ldl          $a3, 0x03EB($v0)
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(2) + 996u); // ldr          $a3, 0x03E4($v0)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 1011u); // ldl          $t0, 0x03F3($v0)
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(2) + 1004u); // ldr          $t0, 0x03EC($v0)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u); // sdl          $v1, 0x0007($sp)
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29)); // sdr          $v1, 0x0000($sp)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 15u); // sdl          $a2, 0x000F($sp)
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 8u); // sdr          $a2, 0x0008($sp)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 23u); // sdl          $a3, 0x0017($sp)
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 16u); // sdr          $a3, 0x0010($sp)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 31u); // sdl          $t0, 0x001F($sp)
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 24u); // sdr          $t0, 0x0018($sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 1019u); // ldl          $v1, 0x03FB($v0)
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 1012u); // ldr          $v1, 0x03F4($v0)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 1027u); // ldl          $a2, 0x0403($v0)
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 1020u); // ldr          $a2, 0x03FC($v0)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(2) + 1035u); // ldl          $a3, 0x040B($v0)
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(2) + 1028u); // ldr          $a3, 0x0404($v0)
        // The last 4 bytes use a plain word load and store, so sp+60..63 are never written.
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1036u)); // lw           $t0, 0x040C($v0)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 39u); // sdl          $v1, 0x0027($sp)
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 32u); // sdr          $v1, 0x0020($sp)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 47u); // sdl          $a2, 0x002F($sp)
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 40u); // sdr          $a2, 0x0028($sp)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 55u); // sdl          $a3, 0x0037($sp)
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 48u); // sdr          $a3, 0x0030($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(8)); // sw           $t0, 0x0038($sp)
        // $ra gets the address after the jal's delay slot, as the hardware would set it. The
        // caller's $ra saved at sp+64 is restored after the call.
        ctx->SetU64(31, 2697532u); // jal          0x0028BFE8
        // This is the delay slot of the jal, so $a1 is set before the call.
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); // daddu        $a1, $sp, $zero
        sub_0028BFE8(ctx, ram); // jal          0x0028BFE8
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u)); // ld           $ra, 0x0040($sp)
        // The buffer is released here, so the callee's pointer to it is valid only for the
        // duration of the call.
        ctx->SetS32(29, ctx->GetS32(29) + 80); // addiu        $sp, $sp, 0x0050
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr           $ra
    }

    /// <summary>
    /// Always returns 0 in $v0.
    /// </summary>
    public static unsafe void sub_00292978(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00292978u, ctx, ram)) return; // sub_00292978
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu        $v0, $zero, $zero
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr           $ra
    }

    /// <summary>
    /// Stores 0x004C7EE8 into the word at $a0+4, then calls sub_00141A48 with $a0 unchanged. 0x7EE8
    /// is below 0x8000, so addiu adds it with no borrow.
    /// </summary>
    public static unsafe void sub_00292998(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00292998u, ctx, ram)) return; // sub_00292998
        ctx->SetS32(29, ctx->GetS32(29) + -16); // addiu        $sp, $sp, -0x0010
        ctx->SetS32(2, 4980736); // lui          $v0, 0x004C
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd           $ra, 0x0000($sp)
        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0)); // daddu        $v1, $a0, $zero
        ctx->SetS32(2, ctx->GetS32(2) + 32488); // addiu        $v0, $v0, 0x7EE8
        ctx->SetU64(31, 2697652u); // jal          0x00141A48
        // This is the jal's delay slot, so the store lands before sub_00141A48 runs.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(2)); // sw           $v0, 0x0004($v1)
        sub_00141A48(ctx, ram); // jal          0x00141A48
        // The callee may change $ra, so the caller's value is reloaded from the frame. $v0 from
        // the callee is passed back unchanged.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld           $ra, 0x0000($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 16); // addiu        $sp, $sp, 0x0010
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr           $ra
    }

    /// <summary>
    /// Does nothing beyond the override check; registers and memory are left as they were.
    /// </summary>
    public static unsafe void sub_002929C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002929C0u, ctx, ram)) return; // sub_002929C0
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr           $ra
    }

    /// <summary>
    /// Calls through a record at $a0. Its fields are a signed halfword adjustment at +0, a signed
    /// selector at +2, a field at +4 and a base word at +8. The callee's $v0 and $v1 are left as
    /// this routine's results.
    /// </summary>
    public static unsafe void sub_002929C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002929C8u, ctx, ram)) return; // sub_002929C8
        ctx->SetS32(29, ctx->GetS32(29) + -32); // addiu        $sp, $sp, -0x0020
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0)); // daddu        $a2, $a0, $zero
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31)); // sd           $ra, 0x0010($sp)
        // The signed halfword at +2 picks the path. If it is negative, the word at +4 is the
        // address to call. If it is zero or positive, it is a 1-based index into a table of 8-byte
        // entries.
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u)); // lh           $a3, 0x0002($a2)
        bool isNegative = ctx->GetS64(7) < 0L;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u)); // lw           $t0, 0x0008($a2)
        if (!isNegative)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u)); // lh           $v0, 0x0004($a2)
            // The index is multiplied by 8 and then 8 is taken off below, so index 1 reads the
            // table's first entry and index 3 reads table+16.
            ctx->SetS32(3, (int)ctx->GetU32(7) << 3); // sll          $v1, $a3, 3
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2)); // addu         $v0, $t0, $v0
            // The table base is the word stored at $t0 plus the signed halfword at +4.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw           $a0, 0x0000($v0)
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4)); // addu         $v1, $v1, $a0
            // Adding uint.MaxValue and 4294967288u wraps to $v1-1 and $v1-8. The ldl/ldr pair
            // therefore loads the 8 bytes at $v1-8..$v1-1 at any alignment.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + uint.MaxValue); // ldl          $v0, 0xFFFF($v1)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u); // ldr          $v0, 0xFFF8($v1)
            // The entry is placed at sp+0..7 so that its halfword at +0 and its word at +4 can be
            // read with plain loads. The word at +4 becomes the call target.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u); // sdl          $v0, 0x0007($sp)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29)); // sdr          $v0, 0x0000($sp)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)); // lw           $v1, 0x0004($sp)
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u)); // lw           $v1, 0x0004($a2)
        }
        // $a3 is not written after the first test, so this takes the same path as the first
        // branch.
        bool isNegativeAgain = ctx->GetS64(7) < 0L;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6))); // lh           $a0, 0x0000($a2)
        if (!isNegativeAgain)
        {
            // On the indexed path, the entry's signed halfword is added to the record's halfword
            // at +0. The direct path uses the record's halfword alone.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))); // lh           $v0, 0x0000($sp)
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4)); // addu         $v0, $v0, $a0
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // daddu        $v0, $a0, $zero
        }
        // The call target is taken from $v1 here, before the delay-slot instruction below runs, as
        // the hardware reads the jump register at the jump. The delay slot has to stay between
        // this capture and CallIndirect.
        uint jr_00292AA4 = ctx->GetU32(3); // jr           $v1
        ctx->SetU64(31, 2697776u); // jalr         $ra, $v1
        // This is the jalr's delay slot, so it runs before the call. The callee gets $a0 = the
        // word from +8 plus the signed adjustment in $v0, added with 32-bit wrap. Example: a word
        // of 0x1000, a halfword at +0 of 4 and an entry halfword of 8 give $a0 = 0x100C.
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2)); // addu         $a0, $t0, $v0
        RuntimeDispatcher.CallIndirect(jr_00292AA4, ctx, ram);
        // $ra was overwritten for the indirect call, so the caller's value saved on entry is
        // reloaded here.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u)); // ld           $ra, 0x0010($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 32); // addiu        $sp, $sp, 0x0020
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr           $ra
    }

    /// <summary>
    /// Same dispatch as sub_002929C8, with the record in $a3, the selector in $t0 and the base word
    /// in $t1.
    /// </summary>
    public static unsafe void sub_00292A40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00292A40u, ctx, ram)) return; // sub_00292A40
        ctx->SetS32(29, ctx->GetS32(29) + -32); // addiu        $sp, $sp, -0x0020
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0)); // daddu        $a3, $a0, $zero
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31)); // sd           $ra, 0x0010($sp)
        ctx->SetS32(8, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 2u)); // lh           $t0, 0x0002($a3)
        bool isNegative = ctx->GetS64(8) < 0L;
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8u)); // lw           $t1, 0x0008($a3)
        if (!isNegative)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 4u)); // lh           $v0, 0x0004($a3)
            ctx->SetS32(3, (int)ctx->GetU32(8) << 3); // sll          $v1, $t0, 3
            ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(2)); // addu         $v0, $t1, $v0
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw           $a0, 0x0000($v0)
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4)); // addu         $v1, $v1, $a0
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + uint.MaxValue); // ldl          $v0, 0xFFFF($v1)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u); // ldr          $v0, 0xFFF8($v1)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u); // sdl          $v0, 0x0007($sp)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29)); // sdr          $v0, 0x0000($sp)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)); // lw           $v1, 0x0004($sp)
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u)); // lw           $v1, 0x0004($a3)
        }
        bool isNegativeAgain = ctx->GetS64(8) < 0L;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7))); // lh           $a0, 0x0000($a3)
        if (!isNegativeAgain)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))); // lh           $v0, 0x0000($sp)
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4)); // addu         $v0, $v0, $a0
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // daddu        $v0, $a0, $zero
        }
        uint jr_00292B18 = ctx->GetU32(3); // jr           $v1
        ctx->SetU64(31, 2697896u); // jalr         $ra, $v1
        // This is the delay slot, so $a0 is set before the call.
        ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(2)); // addu         $a0, $t1, $v0
        RuntimeDispatcher.CallIndirect(jr_00292B18, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u)); // ld           $ra, 0x0010($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 32); // addiu        $sp, $sp, 0x0020
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr           $ra
    }

    /// <summary>
    /// Same dispatch, with the same register use, as sub_002929C8.
    /// </summary>
    public static unsafe void sub_00292AB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00292AB8u, ctx, ram)) return; // sub_00292AB8
        ctx->SetS32(29, ctx->GetS32(29) + -32); // addiu        $sp, $sp, -0x0020
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0)); // daddu        $a2, $a0, $zero
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31)); // sd           $ra, 0x0010($sp)
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u)); // lh           $a3, 0x0002($a2)
        bool isNegative = ctx->GetS64(7) < 0L;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u)); // lw           $t0, 0x0008($a2)
        if (!isNegative)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u)); // lh           $v0, 0x0004($a2)
            ctx->SetS32(3, (int)ctx->GetU32(7) << 3); // sll          $v1, $a3, 3
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2)); // addu         $v0, $t0, $v0
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw           $a0, 0x0000($v0)
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4)); // addu         $v1, $v1, $a0
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + uint.MaxValue); // ldl          $v0, 0xFFFF($v1)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u); // ldr          $v0, 0xFFF8($v1)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u); // sdl          $v0, 0x0007($sp)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29)); // sdr          $v0, 0x0000($sp)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)); // lw           $v1, 0x0004($sp)
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u)); // lw           $v1, 0x0004($a2)
        }
        bool isNegativeAgain = ctx->GetS64(7) < 0L;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6))); // lh           $a0, 0x0000($a2)
        if (!isNegativeAgain)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))); // lh           $v0, 0x0000($sp)
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4)); // addu         $v0, $v0, $a0
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // daddu        $v0, $a0, $zero
        }
        uint jr_00292B90 = ctx->GetU32(3); // jr           $v1
        ctx->SetU64(31, 2698016u); // jalr         $ra, $v1
        // This is the delay slot, so $a0 is set before the call.
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2)); // addu         $a0, $t0, $v0
        RuntimeDispatcher.CallIndirect(jr_00292B90, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u)); // ld           $ra, 0x0010($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 32); // addiu        $sp, $sp, 0x0020
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr           $ra
    }

    /// <summary>
    /// Same dispatch as sub_002929C8, with the record in $a1, the selector in $a2 and the base word
    /// in $a3.
    /// </summary>
    public static unsafe void sub_00292B30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00292B30u, ctx, ram)) return; // sub_00292B30
        ctx->SetS32(29, ctx->GetS32(29) + -32); // addiu        $sp, $sp, -0x0020
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0)); // daddu        $a1, $a0, $zero
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31)); // sd           $ra, 0x0010($sp)
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2u)); // lh           $a2, 0x0002($a1)
        bool isNegative = ctx->GetS64(6) < 0L;
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u)); // lw           $a3, 0x0008($a1)
        if (!isNegative)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u)); // lh           $v0, 0x0004($a1)
            ctx->SetS32(3, (int)ctx->GetU32(6) << 3); // sll          $v1, $a2, 3
            ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2)); // addu         $v0, $a3, $v0
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw           $a0, 0x0000($v0)
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4)); // addu         $v1, $v1, $a0
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + uint.MaxValue); // ldl          $v0, 0xFFFF($v1)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u); // ldr          $v0, 0xFFF8($v1)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u); // sdl          $v0, 0x0007($sp)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29)); // sdr          $v0, 0x0000($sp)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)); // lw           $v1, 0x0004($sp)
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u)); // lw           $v1, 0x0004($a1)
        }
        bool isNegativeAgain = ctx->GetS64(6) < 0L;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5))); // lh           $a0, 0x0000($a1)
        if (!isNegativeAgain)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))); // lh           $v0, 0x0000($sp)
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4)); // addu         $v0, $v0, $a0
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // daddu        $v0, $a0, $zero
        }
        uint jr_00292C08 = ctx->GetU32(3); // jr           $v1
        ctx->SetU64(31, 2698136u); // jalr         $ra, $v1
        // This is the delay slot, so $a0 is set before the call.
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(2)); // addu         $a0, $a3, $v0
        RuntimeDispatcher.CallIndirect(jr_00292C08, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u)); // ld           $ra, 0x0010($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 32); // addiu        $sp, $sp, 0x0020
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr           $ra
    }

    /// <summary>
    /// Same dispatch, with the same register use, as sub_002929C8.
    /// </summary>
    public static unsafe void sub_00292BA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00292BA8u, ctx, ram)) return; // sub_00292BA8
        ctx->SetS32(29, ctx->GetS32(29) + -32); // addiu        $sp, $sp, -0x0020
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0)); // daddu        $a2, $a0, $zero
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31)); // sd           $ra, 0x0010($sp)
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u)); // lh           $a3, 0x0002($a2)
        bool isNegative = ctx->GetS64(7) < 0L;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u)); // lw           $t0, 0x0008($a2)
        if (!isNegative)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u)); // lh           $v0, 0x0004($a2)
            ctx->SetS32(3, (int)ctx->GetU32(7) << 3); // sll          $v1, $a3, 3
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2)); // addu         $v0, $t0, $v0
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw           $a0, 0x0000($v0)
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4)); // addu         $v1, $v1, $a0
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + uint.MaxValue); // ldl          $v0, 0xFFFF($v1)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u); // ldr          $v0, 0xFFF8($v1)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u); // sdl          $v0, 0x0007($sp)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29)); // sdr          $v0, 0x0000($sp)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)); // lw           $v1, 0x0004($sp)
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u)); // lw           $v1, 0x0004($a2)
        }
        bool isNegativeAgain = ctx->GetS64(7) < 0L;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6))); // lh           $a0, 0x0000($a2)
        if (!isNegativeAgain)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))); // lh           $v0, 0x0000($sp)
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4)); // addu         $v0, $v0, $a0
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // daddu        $v0, $a0, $zero
        }
        uint jr_00292C80 = ctx->GetU32(3); // jr           $v1
        ctx->SetU64(31, 2698256u); // jalr         $ra, $v1
        // This is the delay slot, so $a0 is set before the call.
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2)); // addu         $a0, $t0, $v0
        RuntimeDispatcher.CallIndirect(jr_00292C80, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u)); // ld           $ra, 0x0010($sp)
        ctx->SetS32(29, ctx->GetS32(29) + 32); // addiu        $sp, $sp, 0x0020
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr           $ra
    }
}

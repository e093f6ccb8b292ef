/*
 * Implements a run of small routines that work on a CPU register context and a flat RAM buffer
 * under MIPS register conventions: $sp is register 29, $ra is 31, arguments go in 4–7, results
 * come back in 2 or f0, and register 0 serves as the zero value. Each routine first lets
 * RuntimeDispatcher.CheckEntry intercept it. Routines that need a frame then carve it from $sp and
 * save the callee-kept 128-bit registers and $ra there. Most end by restoring those and handing
 * $ra to RuntimeDispatcher.OnReturn. Direct callees are plain C# calls made after $ra is set to
 * the resume address, while function pointers read from memory go through
 * RuntimeDispatcher.CallIndirect. Shared state links the routines: sub_00347CB0 reads the counter
 * at 0x0049AA70 and sub_00347E28 decrements it, sub_00347D28 writes the per-index words at +0x2C
 * and sub_00347D18 reads them, and sub_00347F40 fills the field at +0x40C while sub_00347E28
 * clears it.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions {
    // Function: sub_00347C78 at 0x00347c78
    public static unsafe void sub_00347C78(CpuContext* ctx, byte* ram) {
        // When CheckEntry reports true for this address, the whole body is skipped and no register
        // or memory is changed here; the same guard opens every routine below.
        if (RuntimeDispatcher.CheckEntry(0x00347c78U, ctx, ram)) {
            return;
        }
        // Opens a 32-byte frame by subtracting 0x20 from $sp; $s0 goes at sp+16 and $ra at sp+0,
        // and both are reloaded from those offsets before the matching +0x20 at the end.
        ctx->SetS32(29, unchecked((int)(((uint)ctx->GetS32(29) + 0xFFFFFFE0U))));
        // li a1, 0x2
        ctx->SetS32(5, unchecked((int)0x00000002));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000010U, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000000U, ctx->GetU64(31));
        // $ra is set to the address just past the call so the callee's return has a resume point;
        // the same step comes before every direct and indirect call below.
        ctx->SetU64(31, 0x00347c90UL);
        // $s0 keeps the incoming $a0, since the calling convention lets the callee change $a0 and
        // the second call needs the same first argument.
        ctx->SetU64(16, ctx->GetU64(4U) + ctx->GetU64(0U));
        sub_001E2BA0(ctx, ram);
        // Second call: same object, with argument 1 instead of 2; only this call's result is kept.
        ctx->SetU64(4, ctx->GetU64(16U) + ctx->GetU64(0U));
        ctx->SetU64(31, 0x00347c9cUL);
        // li a1, 0x1
        ctx->SetS32(5, unchecked((int)0x00000001));
        sub_001E2BA0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000010U));
        // Unsigned 0 < $v0 turns the second result into a flag: 1 for any non-zero value, 0 for
        // zero; e.g. 0x80 gives 1.
        ctx->SetU64(2, (ctx->GetU64(0U) < ctx->GetU64(2U)) ? 1UL : 0UL);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000000U));
        ctx->SetS32(29, unchecked((int)(((uint)ctx->GetS32(29) + 0x00000020U))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00347CB0 at 0x00347cb0
    public static unsafe void sub_00347CB0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00347cb0U, ctx, ram)) {
            return;
        }
        ctx->SetS32(2, unchecked((int)0x004A0000));
        // Builds the 32-bit pattern 0x3BA3D70A from an upper half and a lower half ORed in, then
        // moves it unchanged into f1 as raw float bits.
        ctx->SetS32(1, unchecked((int)0x3BA30000));
        ctx->SetU64(1, ctx->GetU64(1) | 0x0000D70AUL);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // 0x004A0000 plus the sign-extended offset 0xFFFFAA70 addresses the word at 0x0049AA70,
        // the same counter sub_00347E28 decrements.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFAA70U));
        // The word is treated as a signed integer and converted to float before scaling, so f0
        // returns the count times the f1 constant; a count of 0 yields 0.0.
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00347CD0 at 0x00347cd0
    public static unsafe void sub_00347CD0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00347cd0U, ctx, ram)) {
            return;
        }
        ctx->SetS32(29, unchecked((int)(((uint)ctx->GetS32(29) + 0xFFFFFFE0U))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000010U, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000000U, ctx->GetU64(31));
        // $s0 holds the incoming $a1 across the indirect call so it can become the first argument
        // of sub_003EBC80.
        ctx->SetU64(16, ctx->GetU64(5U) + ctx->GetU64(0U));
        // lw $v1,24($a0)
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000018U))));
        // The call's object pointer starts 4 bytes past $a0; the table found at $a0+24 supplies a
        // signed 16-bit adjustment at +32 and the function address at +36.
        ctx->SetS32(4, unchecked((int)(((uint)ctx->GetS32(4) + 0x00000004U))));
        // lh $a1,32($v1)
        ctx->SetS32(5, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x00000020U))));
        // lw $v0,36($v1)
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000024U))));
        // The target is taken from $v0 before $a0 is adjusted; e.g. $a0=0x1000 with an adjustment
        // of -4 passes 0x1000 to the callee.
        uint target = ctx->GetU32(2);
        ctx->SetU64(31, 0x00347cf8UL);
        ctx->SetS32(4, unchecked((int)(((uint)ctx->GetS32(4) + (uint)ctx->GetS32(5)))));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16U) + ctx->GetU64(0U));
        ctx->SetU64(31, 0x00347d04UL);
        // The indirect call's result becomes the second argument, and sub_003EBC80's $v0 is left
        // as this routine's result.
        ctx->SetU64(5, ctx->GetU64(2U) + ctx->GetU64(0U));
        sub_003EBC80(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000010U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000000U));
        ctx->SetS32(29, unchecked((int)(((uint)ctx->GetS32(29) + 0x00000020U))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00347D18 at 0x00347d18
    public static unsafe void sub_00347D18(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00347d18U, ctx, ram)) {
            return;
        }
        // Scales the index in $a1 by 4 and reads the word at $a0 + 0x2C + index*4, the slots
        // written by sub_00347D28; index 3 reads offset 0x38.
        ctx->SetS32(5, unchecked((int)((uint)ctx->GetS32(5) << 2)));
        ctx->SetS32(4, unchecked((int)(((uint)ctx->GetS32(4) + (uint)ctx->GetS32(5)))));
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x0000002CU))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00347D28 at 0x00347d28
    public static unsafe void sub_00347D28(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00347d28U, ctx, ram)) {
            return;
        }
        // 64-byte frame: $s1 at +0x20, $s2 at +0x10, $ra at +0 and $s0 at +0x30.
        ctx->SetS32(29, unchecked((int)(((uint)ctx->GetS32(29) + 0xFFFFFFC0U))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000020U, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000010U, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000000U, ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000030U, ctx->GetVec(16));
        // lw $s0,20($a0)
        ctx->SetS32(16, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000014U))));
        // The word at $a0+20 heads a linked list whose nodes hold an element pointer at +0 and the
        // next node at +8; a zero head means no list.
        bool hasList = !((ctx->GetU64(16U) == ctx->GetU64(0U)));
        ctx->SetS32(3, unchecked((int)((uint)ctx->GetS32(5) << 2)));
        // With no list, the slot at $a0 + 0x2C + index*4 is cleared and 0 is returned without any
        // callback.
        if (!hasList) {
            ctx->SetU64(2, ctx->GetU64(0U) + ctx->GetU64(0U));
            ctx->SetS32(3, unchecked((int)(((uint)ctx->GetS32(4) + (uint)ctx->GetS32(3)))));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x0000002CU, ctx->GetU32(0));
        } else {
            // Slot address is $a0 + 0x2C + index*4; it is set to 1 before the walk, so a list
            // whose callbacks all return non-zero leaves it at 1.
            ctx->SetS32(4, unchecked((int)(((uint)ctx->GetS32(4) + 0x0000002CU))));
            ctx->SetS32(5, unchecked((int)(((uint)ctx->GetS32(4) + (uint)ctx->GetS32(3)))));
            // li v0,0x1
            ctx->SetS32(2, unchecked((int)0x00000001));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
            // $s2 (index*4) and $s1 (slot base) survive the callbacks, so the slot address can be
            // rebuilt after each one.
            ctx->SetU64(18, ctx->GetU64(3U) + ctx->GetU64(0U));
            ctx->SetU64(17, ctx->GetU64(4U) + ctx->GetU64(0U));
            while (true) {
                bool atEnd = ctx->GetU64(16U) == ctx->GetU64(0U);
                // $v1 is reset to the slot address at each check, so when a zero next pointer ends
                // the walk, the final load reads the slot.
                ctx->SetS32(3, unchecked((int)(((uint)ctx->GetS32(17) + (uint)ctx->GetS32(18)))));
                if (atEnd) {
                    break;
                }
                // lw $a1,0($s0)
                ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000000U))));
                // lw $v1,0($a1)
                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000000U))));
                // lh $a0,352($v1)
                ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x00000160U))));
                // lw $v0,356($v1)
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000164U))));
                // Each element's first word points to a table whose signed halfword at +0x160
                // adjusts the element pointer and whose word at +0x164 is the function to call.
                uint target = ctx->GetU32(2);
                ctx->SetU64(31, 0x00347d90UL);
                ctx->SetS32(4, unchecked((int)(((uint)ctx->GetS32(5) + (uint)ctx->GetS32(4)))));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                // The first callback returning zero clears the slot and stops the walk, leaving
                // later nodes unvisited; on either exit the result is re-read from the slot,
                // giving what it then holds.
                if ((ctx->GetU64(2U) == ctx->GetU64(0U))) {
                    ctx->SetS32(2, unchecked((int)(((uint)ctx->GetS32(17) + (uint)ctx->GetS32(18)))));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                    ctx->SetS32(3, unchecked((int)(((uint)ctx->GetS32(17) + (uint)ctx->GetS32(18)))));
                    break;
                }
                // Advances to the next node through the word at +8.
                ctx->SetS32(16, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000008U))));
            }
            // lw $v0,0($v1)
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000000U))));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000030U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000020U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000010U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000000U));
        ctx->SetS32(29, unchecked((int)(((uint)ctx->GetS32(29) + 0x00000040U))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00347DC0 at 0x00347dc0
    public static unsafe void sub_00347DC0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00347dc0U, ctx, ram)) {
            return;
        }
        // 48-byte frame: $s1 at +0x10, $s0 at +0x20 and $ra at +0.
        ctx->SetS32(29, unchecked((int)(((uint)ctx->GetS32(29) + 0xFFFFFFD0U))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000010U, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000020U, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000000U, ctx->GetU64(31));
        ctx->SetU64(31, 0x00347dd8UL);
        // $s1 keeps the incoming $a0, and sub_003BD250 is entered with that same $a0 unchanged.
        ctx->SetU64(17, ctx->GetU64(4U) + ctx->GetU64(0U));
        sub_003BD250(ctx, ram);
        // sub_003BFC60 gets sub_003BD250's result as $a0, the incoming $a0 as $a1, 0x10 in $a2,
        // and zero in $a3 and register 8.
        ctx->SetU64(7, ctx->GetU64(0U) + ctx->GetU64(0U));
        ctx->SetU64(8, ctx->GetU64(0U) + ctx->GetU64(0U));
        ctx->SetU64(5, ctx->GetU64(17U) + ctx->GetU64(0U));
        ctx->SetU64(4, ctx->GetU64(2U) + ctx->GetU64(0U));
        ctx->SetU64(31, 0x00347df0UL);
        // li a2, 0x10
        ctx->SetS32(6, unchecked((int)0x00000010));
        sub_003BFC60(ctx, ram);
        // $s0 keeps sub_003BFC60's result, which goes to sub_0047C480 with zero and the incoming
        // $a0 and is then returned; sub_0047C480's own result is dropped.
        ctx->SetU64(16, ctx->GetU64(2U) + ctx->GetU64(0U));
        ctx->SetU64(6, ctx->GetU64(17U) + ctx->GetU64(0U));
        ctx->SetU64(4, ctx->GetU64(16U) + ctx->GetU64(0U));
        ctx->SetU64(31, 0x00347e04UL);
        ctx->SetU64(5, ctx->GetU64(0U) + ctx->GetU64(0U));
        sub_0047C480(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16U) + ctx->GetU64(0U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000010U));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000020U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000000U));
        ctx->SetS32(29, unchecked((int)(((uint)ctx->GetS32(29) + 0x00000030U))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00347E20 at 0x00347e20
    public static unsafe void sub_00347E20(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00347e20U, ctx, ram)) {
            return;
        }
        // Releases 16 bytes of stack and then runs sub_00347E28 with the same registers, so that
        // routine's frame sits 16 bytes higher than on a direct entry.
        ctx->SetS32(29, unchecked((int)(((uint)ctx->GetS32(29) + 0x00000010U))));
        sub_00347E28(ctx, ram);
    }

    // Function: sub_00347E28 at 0x00347e28
    public static unsafe void sub_00347E28(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00347e28U, ctx, ram)) {
            return;
        }
        // 48-byte frame; the address upper halves are loaded early and interleaved with the
        // register saves.
        ctx->SetS32(29, unchecked((int)(((uint)ctx->GetS32(29) + 0xFFFFFFD0U))));
        ctx->SetS32(7, unchecked((int)0x004A0000));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000020U, ctx->GetVec(16));
        ctx->SetS32(2, unchecked((int)0x004E0000));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000010U, ctx->GetVec(17));
        ctx->SetS32(3, unchecked((int)0x004E0000));
        // Reads the counter at 0x0049AA70 (0x004A0000 + 0xFFFFAA70); it is stored back one lower
        // further down, e.g. 5 becomes 4 and 0 becomes 0xFFFFFFFF.
        ctx->SetS32(6, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0xFFFFAA70U))));
        ctx->SetU64(16, ctx->GetU64(4U) + ctx->GetU64(0U));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000000U, ctx->GetU64(31));
        // The sign-extended offsets give 0x004DBA38, stored at object+0x18, and 0x004DBA80, stored
        // at object+0; both stores happen before any call below.
        ctx->SetS32(2, unchecked((int)(((uint)ctx->GetS32(2) + 0xFFFFBA38U))));
        ctx->SetS32(3, unchecked((int)(((uint)ctx->GetS32(3) + 0xFFFFBA80U))));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000018U, ctx->GetU32(2));
        ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000001CU))));
        ctx->SetS32(6, unchecked((int)(((uint)ctx->GetS32(6) + unchecked((uint)(-1))))));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        ctx->SetU64(17, ctx->GetU64(5U) + ctx->GetU64(0U));
        // A non-zero word at object+0x1C is passed to sub_001962B0 along with the object; zero
        // skips that call.
        bool isNull = (ctx->GetU64(4U) == ctx->GetU64(0U));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0xFFFFAA70U, ctx->GetU32(6));
        if (!isNull) {
            ctx->SetU64(31, 0x00347e78UL);
            ctx->SetU64(5, ctx->GetU64(16U) + ctx->GetU64(0U));
            sub_001962B0(ctx, ram);
        }
        // The word at +0x40C is the one sub_00347F40 fills; when non-zero it goes to sub_004525B8
        // and is then cleared, so a later pass finds zero and skips the call.
        ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000040CU))));
        if ((ctx->GetU64(4U) == ctx->GetU64(0U))) {
            // addu $a0,$s0,$zero
            ctx->SetU64(4, ctx->GetU64(16U) + ctx->GetU64(0U));
        } else {
            ctx->SetU64(31, 0x00347e8cUL);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000040CU, ctx->GetU32(0));
            ctx->SetU64(4, ctx->GetU64(16U) + ctx->GetU64(0U));
        }
        // sub_00348158 runs on every path, with the object and 0.
        ctx->SetU64(31, 0x00347e9cUL);
        ctx->SetU64(5, ctx->GetU64(0U) + ctx->GetU64(0U));
        sub_00348158(ctx, ram);
        // andi $v0,$s1,0x1
        ctx->SetU64(2, ctx->GetU64(17U) & 0x0000000000000001UL);
        // Bit 0 of the incoming $a1, kept in $s1 across the calls, picks the last step; e.g. $a1=3
        // passes the object as $a1 to sub_003BFF60, while $a1=2 skips it.
        if ((ctx->GetU64(2U) == ctx->GetU64(0U))) {
            // lq $s0,32($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000020U));
        } else {
            ctx->SetU64(31, 0x00347eb0UL);
            // sub_003BD250 is entered with whatever $a0 sub_00348158 left, and only its $v0 is
            // forwarded.
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2U) + ctx->GetU64(0U));
            ctx->SetU64(31, 0x00347ebcUL);
            ctx->SetU64(5, ctx->GetU64(16U) + ctx->GetU64(0U));
            sub_003BFF60(ctx, ram);
            // lq $s0,32($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000020U));
        }
        // lq $s1,16($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000010U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000000U));
        ctx->SetS32(29, unchecked((int)(((uint)ctx->GetS32(29) + 0x00000030U))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00347ED0 at 0x00347ed0
    public static unsafe void sub_00347ED0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00347ed0U, ctx, ram)) {
            return;
        }
        // 32-byte frame: $s0 at +0x10 and $ra at +0.
        ctx->SetS32(29, unchecked((int)(((uint)ctx->GetS32(29) + 0xFFFFFFE0U))));
        ctx->SetS32(2, unchecked((int)0x00510000));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000010U, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000000U, ctx->GetU64(31));
        // $s0 keeps the output pointer from $a3; the low 16 bits of $a0 go to both it and the
        // halfword at $a2 first, so both outputs hold the input id even when no lookup follows.
        ctx->SetU64(16, ctx->GetU64(7U) + ctx->GetU64(0U));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16), unchecked((ushort)(ctx->GetU32(4))));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(6), unchecked((ushort)(ctx->GetU32(4))));
        // Loads the pointer word at 0x0050A698 (0x00510000 + 0xFFFFA698); zero leaves both outputs
        // as just written.
        ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA698U))));
        bool isNull = (ctx->GetU64(4U) == ctx->GetU64(0U));
        ctx->SetU64(2, ctx->GetU64(0U) | 0x000000000000FFFAUL);
        if (!isNull) {
            // The id is re-read zero-extended from $a2; (0xFFFA < id) XOR 1 is 1 only for id <=
            // 0xFFFA, so 0xFFFB to 0xFFFF skip the lookup while e.g. 0x0010 goes on.
            ctx->SetZ32(5, Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
            ctx->SetU64(2, (ctx->GetU64(2U) < ctx->GetU64(5U)) ? 1UL : 0UL);
            ctx->SetU64(2, ctx->GetU64(2U) ^ 0x0000000000000001UL);
            if (!((ctx->GetU64(2U) == ctx->GetU64(0U)))) {
                ctx->SetU64(31, 0x00347f14UL);
                // sub_001DFEA0 gets the loaded pointer in $a0 and the id in $a1; a non-zero result
                // supplies a zero-extended halfword at +0x0A that replaces only the $a3 output.
                sub_001DFEA0(ctx, ram);
                if (!((ctx->GetU64(2U) == ctx->GetU64(0U)))) {
                    ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x0000000AU));
                    // sh $v0,0($s0)
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(16), unchecked((ushort)(ctx->GetU32(2))));
                }
            }
        }
        // lq $s0,16($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000010U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000000U));
        // addiu $sp,$sp,0x20
        ctx->SetS32(29, unchecked((int)(((uint)ctx->GetS32(29) + 0x00000020U))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00347F38 at 0x00347f38
    public static unsafe void sub_00347F38(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00347f38U, ctx, ram)) {
            return;
        }
        // Releases 16 bytes of stack and continues into sub_00347F40 with the registers as they
        // are.
        ctx->SetS32(29, unchecked((int)(((uint)ctx->GetS32(29) + 0x00000010U))));
        sub_00347F40(ctx, ram);
    }

    // Function: sub_00347F40 at 0x00347f40
    public static unsafe void sub_00347F40(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00347f40U, ctx, ram)) {
            return;
        }
        // 64-byte frame: $s0 at +0x30, $s1 at +0x20, $ra at +0x10, leaving the halfwords at sp+0
        // and sp+2 as output space.
        ctx->SetS32(29, unchecked((int)(((uint)ctx->GetS32(29) + 0xFFFFFFC0U))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000030U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000020U, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4U) + ctx->GetU64(0U));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000010U, ctx->GetU64(31));
        // A non-zero function pointer at object+0x34 is called with the word at +0x40, zero, and
        // the addresses sp and sp+2 to fill; without it, both halfwords are zeroed here.
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000034U))));
        bool isNull = (ctx->GetU64(2U) == ctx->GetU64(0U));
        // $s1 starts at zero and stays zero unless a value is picked below, and zero skips the
        // final call.
        ctx->SetU64(17, ctx->GetU64(0U) + ctx->GetU64(0U));
        if (!isNull) {
            ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000040U))));
            ctx->SetU64(5, ctx->GetU64(0U) + ctx->GetU64(0U));
            ctx->SetU64(6, ctx->GetU64(29U) + ctx->GetU64(0U));
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, 0x00347f74UL);
            ctx->SetS32(7, unchecked((int)(((uint)ctx->GetS32(29) + 0x00000002U))));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        } else {
            // sh $zero,2($sp)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 0x00000002U, unchecked((ushort)(ctx->GetU32(0))));
            // sh $zero,0($sp)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 0x00000000U, unchecked((ushort)(ctx->GetU32(0))));
        }
        // Only a zero signed halfword at sp+0 leads to the field checks; any non-zero value leaves
        // $s1 at zero.
        ctx->SetS32(2, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0x00000000U))));
        if ((ctx->GetU64(2U) == ctx->GetU64(0U))) {
            // The word at +0x3B8 spans the halfwords at +0x3B8 and +0x3BA; when the whole word is
            // zero, the word at +0x16C is taken directly.
            ctx->SetZ32(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x000003B8U));
            if ((ctx->GetU64(2U) == ctx->GetU64(0U))) {
                ctx->SetS32(17, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000016CU))));
            } else {
                // Otherwise sub_00324AD8 runs on the word at +0x16C only when one halfword is
                // zero; e.g. +0x3B8=0 with +0x3BA=5 calls it, while both non-zero leaves $s1 at
                // zero.
                ctx->SetS32(2, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 0x000003B8U))));
                if (!((ctx->GetU64(2U) == ctx->GetU64(0U)))) {
                    ctx->SetS32(2, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 0x000003BAU))));
                }
                if ((ctx->GetU64(2U) == ctx->GetU64(0U))) {
                    ctx->SetU64(31, 0x00347fc0UL);
                    ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000016CU))));
                    sub_00324AD8(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(2U) + ctx->GetU64(0U));
                }
            }
        }
        bool noEntry = (ctx->GetU64(17U) == ctx->GetU64(0U));
        // A non-zero pick goes as $a1 to sub_004127D8 with $a0 = 0x0058BF40 (0x00590000 - 16576)
        // and zeros in $a2 and $a3; the result lands in +0x40C, while with no pick +0x40C is left
        // untouched.
        ctx->SetS32(4, unchecked((int)0x00590000));
        if (!noEntry) {
            ctx->SetU64(5, ctx->GetU64(17U) + ctx->GetU64(0U));
            ctx->SetS32(4, unchecked((int)(((uint)ctx->GetS32(4) + unchecked((uint)(-16576))))));
            ctx->SetU64(6, ctx->GetU64(0U) + ctx->GetU64(0U));
            ctx->SetU64(31, 0x00347fe0UL);
            ctx->SetU64(7, ctx->GetU64(0U) + ctx->GetU64(0U));
            sub_004127D8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000040CU, ctx->GetU32(2));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000030U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000020U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000010U));
        ctx->SetS32(29, unchecked((int)(((uint)ctx->GetS32(29) + 0x00000040U))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

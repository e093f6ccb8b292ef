namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    // 0x00384ff0
    public static void sub_00384FF0(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher handles this address, return before the frame is set up. This method
        // has not changed ctx or ram at this point.
        if (RuntimeDispatcher.CheckEntry(0x00384ff0u, ctx, ram)) { return; }
        // addiu        $sp, $sp, -0xb0
        ctx->SetS32(29u, unchecked((int)ctx->GetS32(29u) + -176));
        // sq           $s3, 0x70($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29u) + 112u, ctx->GetVec(19));
        // sq           $s1, 0x90($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29u) + 144u, ctx->GetVec(17));
        // daddu        $s3, $a0, $zero
        ctx->SetU64(19u, ctx->GetU64(4u) + ctx->GetU64(0u));
        // sq           $s5, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29u) + 80u, ctx->GetVec(21));
        // daddu        $s1, $a2, $zero
        ctx->SetU64(17u, ctx->GetU64(6u) + ctx->GetU64(0u));
        // sq           $s0, 0xa0($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29u) + 160u, ctx->GetVec(16));
        // daddu        $s5, $a1, $zero
        ctx->SetU64(21u, ctx->GetU64(5u) + ctx->GetU64(0u));
        // sq           $s2, 0x80($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29u) + 128u, ctx->GetVec(18));
        // sq           $s4, 0x60($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29u) + 96u, ctx->GetVec(20));
        // sq           $s6, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29u) + 64u, ctx->GetVec(22));
        // sq           $s7, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29u) + 48u, ctx->GetVec(23));
        // sq           $fp, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29u) + 32u, ctx->GetVec(30));
        // sd           $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29u) + 16u, ctx->GetU64(31u));
        // jal          0x003acd28
        ctx->SetU64(31u, 3690544uL);
        // daddu        $s0, $zero, $zero
        ctx->SetU64(16u, ctx->GetU64(0u) + ctx->GetU64(0u));
        // The frame is 176 bytes. sp+0 holds a local record pointer, sp+0x10 holds ra, and sp+0x20
        // to sp+0xa0 hold fp and s7–s0 in 16-byte slots. s3 = a0, s5 = a1 and s1 = a2 survive the
        // calls. s0 is cleared before the call runs, so it reads 0 unless the test below passes.
        sub_003ACD28(ctx, ram);
        // addiu        $v1, $zero, 0xf
        ctx->SetS32(3u, 15);
        // s0 becomes 1 only if sub_003ACD28 returned 15 and sub_003ACE70 then returned zero; sltiu
        // x, 1 yields x == 0.
        if (ctx->GetU64(2u) == ctx->GetU64(3u))
        {
            // jal          0x003ace70
            ctx->SetU64(31u, 3690564uL);
            // daddu        $a0, $s3, $zero
            ctx->SetU64(4u, ctx->GetU64(19u) + ctx->GetU64(0u));
            sub_003ACE70(ctx, ram);
            // sltiu        $s0, $v0, 0x1
            ctx->SetU64(16u, (ctx->GetU64(2u) < 1ul) ? 1u : 0u);
        }
        // When the type test failed, this skips the case table and runs the tail at L32, which
        // expects a0 = the a0 object.
        if (ctx->GetU64(16u) == ctx->GetU64(0u))
        {
            // daddu        $a0, $s3, $zero
            ctx->SetU64(4u, ctx->GetU64(19u) + ctx->GetU64(0u));
            goto L32;
        }
        // lw           $a0, 0x0($s5)
        ctx->SetS32(4u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21u))));
        // lhu          $a1, 0x2($a0)
        ctx->SetZ32(5u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(4u) + 2u));
        // jal          0x00381808
        ctx->SetU64(31u, 3690592uL);
        // addiu        $a0, $a0, 0x8
        ctx->SetS32(4u, unchecked((int)ctx->GetS32(4u) + 8));
        // Looks up a record from the word at s5, with a0 = word + 8 and a1 = its +2 halfword. A
        // zero result skips to L32.
        sub_00381808(ctx, ram);
        // The a0 reload that follows runs whether or not the branch is taken.
        bool branch1 = ctx->GetU64(2u) == ctx->GetU64(0u);
        // daddu        $a0, $s3, $zero
        ctx->SetU64(4u, ctx->GetU64(19u) + ctx->GetU64(0u));
        if (branch1)
        {
            goto L32;
        }
        // lw           $v1, 0x4($v0)
        ctx->SetS32(3u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2u) + 4u)));
        // addiu        $v1, $v1, -0x1
        ctx->SetS32(3u, unchecked((int)ctx->GetS32(3u) + -1));
        // sltiu        $v0, $v1, 0x15
        ctx->SetU64(2u, (ctx->GetU64(3u) < 21ul) ? 1u : 0u);
        // The record's +4 code minus 1 must be below 21 as an unsigned value, so codes 1–21 are
        // accepted. Code 0 becomes −1, which reads as a huge unsigned value and is rejected. s2 is
        // loaded from +0x4c of the a0 object on both paths, because that load follows the branch
        // test.
        bool branch2 = ctx->GetU64(2u) == ctx->GetU64(0u);
        // lw           $s2, 0x4c($s3)
        ctx->SetS32(18u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19u) + 76u)));
        if (branch2)
        {
            goto L32;
        }
        // lui          $v0, 0x4e00
        ctx->SetS32(2u, 5111808);
        // sll          $v1, $v1, 2
        ctx->SetS32(3u, unchecked((int)ctx->GetU32(3u) << 2));
        // addiu        $v0, $v0, 0x23c0
        ctx->SetS32(2u, unchecked((int)ctx->GetS32(2u) + 9152));
        // addu         $v1, $v1, $v0
        ctx->SetS32(3u, unchecked((int)ctx->GetS32(3u) + ctx->GetS32(2u)));
        // lw           $a0, 0x0($v1)
        ctx->SetS32(4u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3u))));
        // The table slot is (code − 1) × 4 bytes from the fixed base. Code 1 gives offset 0; code
        // 21 gives offset 80. The word read there is a code address, matched below against the
        // case labels.
        uint target = ctx->GetU32(4u);
        // The range split only narrows each switch. Any value not listed falls through to the
        // dispatcher call.
        if (target <= 0x0038541cu)
        {
            switch (target)
            {
                case 0x00385098u:
                    goto L0;
                case 0x00385344u:
                    goto L12;
                case 0x00385380u:
                    goto L13;
                case 0x003853acu:
                    goto L14;
                case 0x003853e8u:
                    goto L15;
                case 0x00385414u:
                    goto L17;
                case 0x0038541cu:
                    goto L18;
            }
        }
        else if (target <= 0x00385768u)
        {
            switch (target)
            {
                case 0x00385430u:
                    goto L19;
                case 0x00385494u:
                    goto L20;
                case 0x00385720u:
                    goto L25;
                case 0x00385768u:
                    goto L26;
            }
        }
        else if (target <= 0x00385894u)
        {
            switch (target)
            {
                case 0x00385864u:
                    goto L28;
                case 0x00385894u:
                    goto L29;
            }
        }
        else
        {
            switch (target)
            {
                case 0x003858f4u:
                    goto L30;
                case 0x00385954u:
                    goto L31;
            }
        }
        // A table word that is not one of the local labels leaves through the dispatcher. This
        // method then returns at once, without running the restore code at L52/L53.
        RuntimeDispatcher.JumpIndirect(target, ctx, ram);
        return;
    // Case L0 takes a counted local reference. It raises the +0 halfword of the fixed global
    // record and parks that record's address in sp+0. sub_003A8AC8 then runs with a0 = s1 and a1 =
    // sp. Everything below reads the record back from sp+0, and L11 drops the count before
    // leaving.
    L0:
        // lui          $a2, 0x4a00
        ctx->SetS32(6u, 4849664);
        // daddu        $a0, $s1, $zero
        ctx->SetU64(4u, ctx->GetU64(17u) + ctx->GetU64(0u));
        // lhu          $v1, -0x9d8($a2)
        ctx->SetZ32(3u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(6u) + 4294964776u));
        // addiu        $v0, $a2, -0x9d8
        ctx->SetS32(2u, unchecked((int)ctx->GetS32(6u) + -2520));
        // sw           $v0, 0x0($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29u), ctx->GetU32(2u));
        // daddu        $a1, $sp, $zero
        ctx->SetU64(5u, ctx->GetU64(29u) + ctx->GetU64(0u));
        // addiu        $v1, $v1, 0x1
        ctx->SetS32(3u, unchecked((int)ctx->GetS32(3u) + 1));
        // lui          $s0, 0x5300
        ctx->SetS32(16u, 5439488);
        // jal          0x003a8ac8
        ctx->SetU64(31u, 3690688uL);
        // sh           $v1, -0x9d8($a2)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(6u) + 4294964776u, unchecked((ushort)ctx->GetU32(3u)));
        // The 16-bit store of the raised count sits after the jump-and-link line, but on MIPS it
        // runs before the call. The callee therefore sees the new count, and the store must not
        // move below the call.
        sub_003A8AC8(ctx, ram);
        // jal          0x003b4268
        ctx->SetU64(31u, 3690696uL);
        // daddu        $a0, $sp, $zero
        ctx->SetU64(4u, ctx->GetU64(29u) + ctx->GetU64(0u));
        sub_003B4268(ctx, ram);
        // lw           $v1, 0x38($s2)
        ctx->SetS32(3u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18u) + 56u)));
        // addiu        $v0, $zero, 0x3
        ctx->SetS32(2u, 3);
        // Picks bit 0x10 or bit 0x8 for the +0x6c flag word. A +0x38 state other than 3 gives
        // 0x10. With state 3, a record equal to both the +0xd0 and the +0x184 entries of the
        // global table gives 0x10; any other record gives 0x8. No other bits change.
        if (!(ctx->GetU64(3u) == ctx->GetU64(2u)))
        {
            // lw           $v0, 0x6c($s2)
            ctx->SetS32(2u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18u) + 108u)));
        }
        else
        {
            // addiu        $v0, $s0, -0x53e8
            ctx->SetS32(2u, unchecked((int)ctx->GetS32(16u) + -21480));
            // lw           $a0, 0x0($sp)
            ctx->SetS32(4u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29u))));
            // lw           $a1, 0xd0($v0)
            ctx->SetS32(5u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2u) + 208u)));
            // lhu          $a2, 0x2($a0)
            ctx->SetZ32(6u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(4u) + 2u));
            // lhu          $v0, 0x2($a1)
            ctx->SetZ32(2u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5u) + 2u));
            // This is the record equality test used throughout. Two records match when their +2
            // halfwords are equal and either the pointers are the same or sub_0047C2F0 returns
            // zero on the data from +8 of each. v0 leaves as 1 on a match and 0 otherwise.
            bool branch3 = !(ctx->GetU64(6u) == ctx->GetU64(2u));
            // daddu        $v0, $zero, $zero
            ctx->SetU64(2u, ctx->GetU64(0u) + ctx->GetU64(0u));
            if (!branch3)
            {
                bool branch4 = !(ctx->GetU64(4u) == ctx->GetU64(5u));
                // addiu        $a0, $a0, 0x8
                ctx->SetS32(4u, unchecked((int)ctx->GetS32(4u) + 8));
                if (!branch4)
                {
                    int always1 = 1;
                    // addiu        $v0, $zero, 0x1
                    ctx->SetS32(2u, 1);
                    // When the pointers are the same, the data compare is skipped and the match is
                    // set directly.
                    if (always1 != 0) { goto L1; }
                }
                // jal          0x0047c2f0
                ctx->SetU64(31u, 3690764uL);
                // addiu        $a1, $a1, 0x8
                ctx->SetS32(5u, unchecked((int)ctx->GetS32(5u) + 8));
                sub_0047C2F0(ctx, ram);
                // sltiu        $v0, $v0, 0x1
                ctx->SetU64(2u, (ctx->GetU64(2u) < 1ul) ? 1u : 0u);
            }
        L1:;
            // sltiu        $v0, $v0, 0x1
            ctx->SetU64(2u, (ctx->GetU64(2u) < 1ul) ? 1u : 0u);
            // v0 is now 1 when the record differs from the +0xd0 entry, which leads to bit 0x8.
            if (!(ctx->GetU64(2u) == ctx->GetU64(0u)))
            {
                // lw           $v0, 0x6c($s2)
                ctx->SetS32(2u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18u) + 108u)));
            }
            else
            {
                // addiu        $v0, $s0, -0x53e8
                ctx->SetS32(2u, unchecked((int)ctx->GetS32(16u) + -21480));
                // lw           $a0, 0x0($sp)
                ctx->SetS32(4u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29u))));
                // lw           $a1, 0x184($v0)
                ctx->SetS32(5u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2u) + 388u)));
                // lhu          $a2, 0x2($a0)
                ctx->SetZ32(6u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(4u) + 2u));
                // lhu          $v0, 0x2($a1)
                ctx->SetZ32(2u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5u) + 2u));
                bool branch5 = !(ctx->GetU64(6u) == ctx->GetU64(2u));
                // daddu        $v0, $zero, $zero
                ctx->SetU64(2u, ctx->GetU64(0u) + ctx->GetU64(0u));
                if (!branch5)
                {
                    bool branch6 = !(ctx->GetU64(4u) == ctx->GetU64(5u));
                    // addiu        $a0, $a0, 0x8
                    ctx->SetS32(4u, unchecked((int)ctx->GetS32(4u) + 8));
                    if (!branch6)
                    {
                        int always2 = 1;
                        // addiu        $v0, $zero, 0x1
                        ctx->SetS32(2u, 1);
                        if (always2 != 0) { goto L2; }
                    }
                    // jal          0x0047c2f0
                    ctx->SetU64(31u, 3690832uL);
                    // addiu        $a1, $a1, 0x8
                    ctx->SetS32(5u, unchecked((int)ctx->GetS32(5u) + 8));
                    sub_0047C2F0(ctx, ram);
                    // sltiu        $v0, $v0, 0x1
                    ctx->SetU64(2u, (ctx->GetU64(2u) < 1ul) ? 1u : 0u);
                }
            L2:;
                // sltiu        $v0, $v0, 0x1
                ctx->SetU64(2u, (ctx->GetU64(2u) < 1ul) ? 1u : 0u);
                // The flag word is loaded on both paths. A match with +0x184 takes L3 (bit 0x10);
                // a mismatch falls through to bit 0x8.
                bool branch7 = ctx->GetU64(2u) == ctx->GetU64(0u);
                // lw           $v0, 0x6c($s2)
                ctx->SetS32(2u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18u) + 108u)));
                if (branch7)
                {
                    goto L3;
                }
            }
            {
                int always3 = 1;
                // ori          $v0, $v0, 0x8
                ctx->SetU64(2u, ctx->GetU64(2u) | 8ul);
                if (always3 != 0) { goto L4; }
            }
        }
    L3:;
        // ori          $v0, $v0, 0x10
        ctx->SetU64(2u, ctx->GetU64(2u) | 16ul);
    // Only one of 0x8 and 0x10 is added on this pass, and neither is cleared here, so a bit set on
    // an earlier pass stays.
    L4:;
        // sw           $v0, 0x6c($s2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18u) + 108u, ctx->GetU32(2u));
        // addiu        $v0, $s0, -0x53e8
        ctx->SetS32(2u, unchecked((int)ctx->GetS32(16u) + -21480));
        // lw           $a0, 0x0($sp)
        ctx->SetS32(4u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29u))));
        // lw           $a1, 0x158($v0)
        ctx->SetS32(5u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2u) + 344u)));
        // lhu          $a2, 0x2($a0)
        ctx->SetZ32(6u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(4u) + 2u));
        // lhu          $v0, 0x2($a1)
        ctx->SetZ32(2u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5u) + 2u));
        bool branch8 = !(ctx->GetU64(6u) == ctx->GetU64(2u));
        // daddu        $v0, $zero, $zero
        ctx->SetU64(2u, ctx->GetU64(0u) + ctx->GetU64(0u));
        if (!branch8)
        {
            bool branch9 = !(ctx->GetU64(4u) == ctx->GetU64(5u));
            // addiu        $a0, $a0, 0x8
            ctx->SetS32(4u, unchecked((int)ctx->GetS32(4u) + 8));
            if (!branch9)
            {
                int always4 = 1;
                // addiu        $v0, $zero, 0x1
                ctx->SetS32(2u, 1);
                if (always4 != 0) { goto L5; }
            }
            // jal          0x0047c2f0
            ctx->SetU64(31u, 3690916uL);
            // addiu        $a1, $a1, 0x8
            ctx->SetS32(5u, unchecked((int)ctx->GetS32(5u) + 8));
            sub_0047C2F0(ctx, ram);
            // sltiu        $v0, $v0, 0x1
            ctx->SetU64(2u, (ctx->GetU64(2u) < 1ul) ? 1u : 0u);
        }
    // Sets a new +0x38 state from the first table entry the record matches: +0x158 or +0x2a0 give
    // 0, +0xa4 gives 2, +0x1f8 gives 1, and +0xd0 or +0x184 give 3. If none match, +0x38 keeps its
    // value. Unlike at L1 and L2, the match flag is not inverted here.
    L5:;
        if (!(ctx->GetU64(2u) == ctx->GetU64(0u)))
        {
            // sw           $zero, 0x38($s2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18u) + 56u, ctx->GetU32(0u));
        }
        else
        {
            // addiu        $v0, $s0, -0x53e8
            ctx->SetS32(2u, unchecked((int)ctx->GetS32(16u) + -21480));
            // lw           $a0, 0x0($sp)
            ctx->SetS32(4u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29u))));
            // lw           $a1, 0x2a0($v0)
            ctx->SetS32(5u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2u) + 672u)));
            // lhu          $a2, 0x2($a0)
            ctx->SetZ32(6u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(4u) + 2u));
            // lhu          $v0, 0x2($a1)
            ctx->SetZ32(2u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5u) + 2u));
            bool branch10 = !(ctx->GetU64(6u) == ctx->GetU64(2u));
            // daddu        $v0, $zero, $zero
            ctx->SetU64(2u, ctx->GetU64(0u) + ctx->GetU64(0u));
            if (!branch10)
            {
                bool branch11 = !(ctx->GetU64(4u) == ctx->GetU64(5u));
                // addiu        $a0, $a0, 0x8
                ctx->SetS32(4u, unchecked((int)ctx->GetS32(4u) + 8));
                if (!branch11)
                {
                    int always5 = 1;
                    // addiu        $v0, $zero, 0x1
                    ctx->SetS32(2u, 1);
                    if (always5 != 0) { goto L6; }
                }
                // jal          0x0047c2f0
                ctx->SetU64(31u, 3690980uL);
                // addiu        $a1, $a1, 0x8
                ctx->SetS32(5u, unchecked((int)ctx->GetS32(5u) + 8));
                sub_0047C2F0(ctx, ram);
                // sltiu        $v0, $v0, 0x1
                ctx->SetU64(2u, (ctx->GetU64(2u) < 1ul) ? 1u : 0u);
            }
        L6:;
            bool branch12 = ctx->GetU64(2u) == ctx->GetU64(0u);
            // addiu        $v0, $s0, -0x53e8
            ctx->SetS32(2u, unchecked((int)ctx->GetS32(16u) + -21480));
            if (!branch12)
            {
                int always6 = 1;
                // sw           $zero, 0x38($s2)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18u) + 56u, ctx->GetU32(0u));
                if (always6 != 0) { goto L11; }
            }
            // lw           $a0, 0x0($sp)
            ctx->SetS32(4u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29u))));
            // lw           $a1, 0xa4($v0)
            ctx->SetS32(5u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2u) + 164u)));
            // lhu          $a2, 0x2($a0)
            ctx->SetZ32(6u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(4u) + 2u));
            // lhu          $v0, 0x2($a1)
            ctx->SetZ32(2u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5u) + 2u));
            bool branch13 = !(ctx->GetU64(6u) == ctx->GetU64(2u));
            // daddu        $v0, $zero, $zero
            ctx->SetU64(2u, ctx->GetU64(0u) + ctx->GetU64(0u));
            if (!branch13)
            {
                bool branch14 = !(ctx->GetU64(4u) == ctx->GetU64(5u));
                // addiu        $a0, $a0, 0x8
                ctx->SetS32(4u, unchecked((int)ctx->GetS32(4u) + 8));
                if (!branch14)
                {
                    int always7 = 1;
                    // addiu        $v0, $zero, 0x1
                    ctx->SetS32(2u, 1);
                    if (always7 != 0) { goto L7; }
                }
                // jal          0x0047c2f0
                ctx->SetU64(31u, 3691048uL);
                // addiu        $a1, $a1, 0x8
                ctx->SetS32(5u, unchecked((int)ctx->GetS32(5u) + 8));
                sub_0047C2F0(ctx, ram);
                // sltiu        $v0, $v0, 0x1
                ctx->SetU64(2u, (ctx->GetU64(2u) < 1ul) ? 1u : 0u);
            }
        L7:;
            // The candidate state 2 is loaded before the test, so the shared store below writes it
            // when the record matches.
            bool branch15 = !(ctx->GetU64(2u) == ctx->GetU64(0u));
            // addiu        $v0, $zero, 0x2
            ctx->SetS32(2u, 2);
            if (!branch15)
            {
                // addiu        $v0, $s0, -0x53e8
                ctx->SetS32(2u, unchecked((int)ctx->GetS32(16u) + -21480));
                // lw           $a0, 0x0($sp)
                ctx->SetS32(4u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29u))));
                // lw           $a1, 0x1f8($v0)
                ctx->SetS32(5u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2u) + 504u)));
                // lhu          $a2, 0x2($a0)
                ctx->SetZ32(6u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(4u) + 2u));
                // lhu          $v0, 0x2($a1)
                ctx->SetZ32(2u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5u) + 2u));
                bool branch16 = !(ctx->GetU64(6u) == ctx->GetU64(2u));
                // daddu        $v0, $zero, $zero
                ctx->SetU64(2u, ctx->GetU64(0u) + ctx->GetU64(0u));
                if (!branch16)
                {
                    bool branch17 = !(ctx->GetU64(4u) == ctx->GetU64(5u));
                    // addiu        $a0, $a0, 0x8
                    ctx->SetS32(4u, unchecked((int)ctx->GetS32(4u) + 8));
                    if (!branch17)
                    {
                        int always8 = 1;
                        // addiu        $v0, $zero, 0x1
                        ctx->SetS32(2u, 1);
                        if (always8 != 0) { goto L8; }
                    }
                    // jal          0x0047c2f0
                    ctx->SetU64(31u, 3691112uL);
                    // addiu        $a1, $a1, 0x8
                    ctx->SetS32(5u, unchecked((int)ctx->GetS32(5u) + 8));
                    sub_0047C2F0(ctx, ram);
                    // sltiu        $v0, $v0, 0x1
                    ctx->SetU64(2u, (ctx->GetU64(2u) < 1ul) ? 1u : 0u);
                }
            L8:;
                bool branch18 = !(ctx->GetU64(2u) == ctx->GetU64(0u));
                // addiu        $v0, $zero, 0x1
                ctx->SetS32(2u, 1);
                if (!branch18)
                {
                    // addiu        $v0, $s0, -0x53e8
                    ctx->SetS32(2u, unchecked((int)ctx->GetS32(16u) + -21480));
                    // lw           $a0, 0x0($sp)
                    ctx->SetS32(4u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29u))));
                    // lw           $a1, 0xd0($v0)
                    ctx->SetS32(5u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2u) + 208u)));
                    // lhu          $a2, 0x2($a0)
                    ctx->SetZ32(6u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(4u) + 2u));
                    // lhu          $v0, 0x2($a1)
                    ctx->SetZ32(2u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5u) + 2u));
                    bool branch19 = !(ctx->GetU64(6u) == ctx->GetU64(2u));
                    // daddu        $v0, $zero, $zero
                    ctx->SetU64(2u, ctx->GetU64(0u) + ctx->GetU64(0u));
                    if (!branch19)
                    {
                        bool branch20 = !(ctx->GetU64(4u) == ctx->GetU64(5u));
                        // addiu        $a0, $a0, 0x8
                        ctx->SetS32(4u, unchecked((int)ctx->GetS32(4u) + 8));
                        if (!branch20)
                        {
                            int always9 = 1;
                            // addiu        $v0, $zero, 0x1
                            ctx->SetS32(2u, 1);
                            if (always9 != 0) { goto L9; }
                        }
                        // jal          0x0047c2f0
                        ctx->SetU64(31u, 3691176uL);
                        // addiu        $a1, $a1, 0x8
                        ctx->SetS32(5u, unchecked((int)ctx->GetS32(5u) + 8));
                        sub_0047C2F0(ctx, ram);
                        // sltiu        $v0, $v0, 0x1
                        ctx->SetU64(2u, (ctx->GetU64(2u) < 1ul) ? 1u : 0u);
                    }
                L9:;
                    bool branch21 = !(ctx->GetU64(2u) == ctx->GetU64(0u));
                    // addiu        $v0, $zero, 0x3
                    ctx->SetS32(2u, 3);
                    if (!branch21)
                    {
                        // addiu        $v0, $s0, -0x53e8
                        ctx->SetS32(2u, unchecked((int)ctx->GetS32(16u) + -21480));
                        // lw           $a0, 0x0($sp)
                        ctx->SetS32(4u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29u))));
                        // lw           $a1, 0x184($v0)
                        ctx->SetS32(5u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2u) + 388u)));
                        // lhu          $a2, 0x2($a0)
                        ctx->SetZ32(6u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(4u) + 2u));
                        // lhu          $v0, 0x2($a1)
                        ctx->SetZ32(2u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5u) + 2u));
                        bool branch22 = !(ctx->GetU64(6u) == ctx->GetU64(2u));
                        // daddu        $v0, $zero, $zero
                        ctx->SetU64(2u, ctx->GetU64(0u) + ctx->GetU64(0u));
                        if (!branch22)
                        {
                            bool branch23 = !(ctx->GetU64(4u) == ctx->GetU64(5u));
                            // addiu        $a0, $a0, 0x8
                            ctx->SetS32(4u, unchecked((int)ctx->GetS32(4u) + 8));
                            if (!branch23)
                            {
                                int always10 = 1;
                                // addiu        $v0, $zero, 0x1
                                ctx->SetS32(2u, 1);
                                if (always10 != 0) { goto L10; }
                            }
                            // jal          0x0047c2f0
                            ctx->SetU64(31u, 3691240uL);
                            // addiu        $a1, $a1, 0x8
                            ctx->SetS32(5u, unchecked((int)ctx->GetS32(5u) + 8));
                            sub_0047C2F0(ctx, ram);
                            // sltiu        $v0, $v0, 0x1
                            ctx->SetU64(2u, (ctx->GetU64(2u) < 1ul) ? 1u : 0u);
                        }
                    L10:;
                        bool branch24 = ctx->GetU64(2u) == ctx->GetU64(0u);
                        // addiu        $v0, $zero, 0x3
                        ctx->SetS32(2u, 3);
                        if (branch24)
                        {
                            goto L11;
                        }
                    }
                }
            }
            // sw           $v0, 0x38($s2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18u) + 56u, ctx->GetU32(2u));
        }
    // Clears bit 0 and sets bit 2 of +0x6c. 0xFFFF0000 | 0xFFFE gives the mask 0xFFFFFFFE.
    // Example: 0x19 becomes 0x18, then 0x1C.
    L11:;
        // lw           $v1, 0x6c($s2)
        ctx->SetS32(3u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18u) + 108u)));
        // lui          $v0, 0xffff
        ctx->SetS32(2u, -65536);
        // ori          $v0, $v0, 0xfffe
        ctx->SetU64(2u, ctx->GetU64(2u) | 65534ul);
        // and          $v1, $v1, $v0
        ctx->SetU64(3u, ctx->GetU64(3u) & ctx->GetU64(2u));
        // ori          $v1, $v1, 0x4
        ctx->SetU64(3u, ctx->GetU64(3u) | 4ul);
        // sw           $v1, 0x6c($s2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18u) + 108u, ctx->GetU32(3u));
        // lw           $a1, 0x0($sp)
        ctx->SetS32(5u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29u))));
        // lhu          $v0, 0x0($a1)
        ctx->SetZ32(2u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5u)));
        // addiu        $v0, $v0, -0x1
        ctx->SetS32(2u, unchecked((int)ctx->GetS32(2u) + -1));
        // andi         $v1, $v0, 0xffff
        ctx->SetU64(3u, ctx->GetU64(2u) & 65535ul);
        // Drops the local reference held in sp+0. The decrement is stored as 16 bits and only the
        // low 16 bits are tested. Example: a count of 1 becomes 0 and calls sub_003AD7F8; a count
        // of 0 would wrap to 0xFFFF and skip the call.
        bool branch25 = !(ctx->GetU64(3u) == ctx->GetU64(0u));
        // sh           $v0, 0x0($a1)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5u), unchecked((ushort)ctx->GetU32(2u)));
        if (branch25)
        {
            goto L17;
        }
        // lhu          $a2, 0x4($a1)
        ctx->SetZ32(6u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5u) + 4u));
        // lui          $v0, 0x5300
        ctx->SetS32(2u, 5439488);
        // lw           $a0, -0x66e8($v0)
        ctx->SetS32(4u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2u) + 4294940952u)));
        // jal          0x003ad7f8
        ctx->SetU64(31u, 3691324uL);
        // addiu        $a2, $a2, 0x9
        ctx->SetS32(6u, unchecked((int)ctx->GetS32(6u) + 9));
        // This is the release call. a0 is the word at the fixed global, and a1 is still the record
        // whose count reached zero. a2 is that record's +4 halfword plus 9, added before the call
        // runs; a halfword of 7 gives a2 = 16.
        sub_003AD7F8(ctx, ram);
        {
            int always11 = 1;
            // addiu        $v0, $zero, 0x1
            ctx->SetS32(2u, 1);
            if (always11 != 0) { goto L52; }
        }
    // Copies bit 0 of sub_003A8700's result into bit 2 of +0x74; the mask −5 clears that bit
    // first. It also sets flag 0x20 in +0x6c with bit 0 cleared. Example: result 3 with +0x74 =
    // 0x9 gives 0xD.
    L12:;
        // jal          0x003a8700
        ctx->SetU64(31u, 3691340uL);
        // daddu        $a0, $s1, $zero
        ctx->SetU64(4u, ctx->GetU64(17u) + ctx->GetU64(0u));
        sub_003A8700(ctx, ram);
        // lw           $a1, 0x74($s2)
        ctx->SetS32(5u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18u) + 116u)));
        // lui          $v1, 0xffff
        ctx->SetS32(3u, -65536);
        // lw           $a0, 0x6c($s2)
        ctx->SetS32(4u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18u) + 108u)));
        // andi         $v0, $v0, 0x1
        ctx->SetU64(2u, ctx->GetU64(2u) & 1ul);
        // addiu        $a2, $zero, -0x5
        ctx->SetS32(6u, -5);
        // ori          $v1, $v1, 0xfffe
        ctx->SetU64(3u, ctx->GetU64(3u) | 65534ul);
        // sll          $v0, $v0, 2
        ctx->SetS32(2u, unchecked((int)ctx->GetU32(2u) << 2));
        // and          $a1, $a1, $a2
        ctx->SetU64(5u, ctx->GetU64(5u) & ctx->GetU64(6u));
        // and          $a0, $a0, $v1
        ctx->SetU64(4u, ctx->GetU64(4u) & ctx->GetU64(3u));
        // or           $a1, $a1, $v0
        ctx->SetU64(5u, ctx->GetU64(5u) | ctx->GetU64(2u));
        // ori          $a0, $a0, 0x20
        ctx->SetU64(4u, ctx->GetU64(4u) | 32ul);
        {
            int always12 = 1;
            // sw           $a1, 0x74($s2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18u) + 116u, ctx->GetU32(5u));
            if (always12 != 0) { goto L16; }
        }
    // +0x30 receives the result with its top byte forced to 0xFF; result 0x123456 gives
    // 0xFF123456. Flag 0x40 is set and bit 0 cleared.
    L13:;
        // jal          0x003a8700
        ctx->SetU64(31u, 3691400uL);
        // daddu        $a0, $s1, $zero
        ctx->SetU64(4u, ctx->GetU64(17u) + ctx->GetU64(0u));
        sub_003A8700(ctx, ram);
        // lw           $a0, 0x6c($s2)
        ctx->SetS32(4u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18u) + 108u)));
        // lui          $v1, 0xffff
        ctx->SetS32(3u, -65536);
        // ori          $v1, $v1, 0xfffe
        ctx->SetU64(3u, ctx->GetU64(3u) | 65534ul);
        // lui          $a1, 0xff00
        ctx->SetS32(5u, -16777216);
        // or           $v0, $v0, $a1
        ctx->SetU64(2u, ctx->GetU64(2u) | ctx->GetU64(5u));
        // and          $a0, $a0, $v1
        ctx->SetU64(4u, ctx->GetU64(4u) & ctx->GetU64(3u));
        // ori          $a0, $a0, 0x40
        ctx->SetU64(4u, ctx->GetU64(4u) | 64ul);
        {
            int always13 = 1;
            // sw           $v0, 0x30($s2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18u) + 48u, ctx->GetU32(2u));
            if (always13 != 0) { goto L16; }
        }
    // Same as L12, but for bit 1 of +0x74 and flag 0x80. Only bit 0 of the result counts: result 1
    // sets bit 1, and result 2 clears it.
    L14:;
        // jal          0x003a8700
        ctx->SetU64(31u, 3691444uL);
        // daddu        $a0, $s1, $zero
        ctx->SetU64(4u, ctx->GetU64(17u) + ctx->GetU64(0u));
        sub_003A8700(ctx, ram);
        // lw           $a1, 0x74($s2)
        ctx->SetS32(5u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18u) + 116u)));
        // lui          $v1, 0xffff
        ctx->SetS32(3u, -65536);
        // lw           $a0, 0x6c($s2)
        ctx->SetS32(4u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18u) + 108u)));
        // andi         $v0, $v0, 0x1
        ctx->SetU64(2u, ctx->GetU64(2u) & 1ul);
        // addiu        $a2, $zero, -0x3
        ctx->SetS32(6u, -3);
        // ori          $v1, $v1, 0xfffe
        ctx->SetU64(3u, ctx->GetU64(3u) | 65534ul);
        // sll          $v0, $v0, 1
        ctx->SetS32(2u, unchecked((int)ctx->GetU32(2u) << 1));
        // and          $a1, $a1, $a2
        ctx->SetU64(5u, ctx->GetU64(5u) & ctx->GetU64(6u));
        // and          $a0, $a0, $v1
        ctx->SetU64(4u, ctx->GetU64(4u) & ctx->GetU64(3u));
        // or           $a1, $a1, $v0
        ctx->SetU64(5u, ctx->GetU64(5u) | ctx->GetU64(2u));
        // ori          $a0, $a0, 0x80
        ctx->SetU64(4u, ctx->GetU64(4u) | 128ul);
        {
            int always14 = 1;
            // sw           $a1, 0x74($s2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18u) + 116u, ctx->GetU32(5u));
            if (always14 != 0) { goto L16; }
        }
    // Same as L13, but writes +0x34 and sets flag 0x100.
    L15:;
        // jal          0x003a8700
        ctx->SetU64(31u, 3691504uL);
        // daddu        $a0, $s1, $zero
        ctx->SetU64(4u, ctx->GetU64(17u) + ctx->GetU64(0u));
        sub_003A8700(ctx, ram);
        // lw           $a0, 0x6c($s2)
        ctx->SetS32(4u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18u) + 108u)));
        // lui          $v1, 0xffff
        ctx->SetS32(3u, -65536);
        // ori          $v1, $v1, 0xfffe
        ctx->SetU64(3u, ctx->GetU64(3u) | 65534ul);
        // lui          $a1, 0xff00
        ctx->SetS32(5u, -16777216);
        // or           $v0, $v0, $a1
        ctx->SetU64(2u, ctx->GetU64(2u) | ctx->GetU64(5u));
        // and          $a0, $a0, $v1
        ctx->SetU64(4u, ctx->GetU64(4u) & ctx->GetU64(3u));
        // ori          $a0, $a0, 0x100
        ctx->SetU64(4u, ctx->GetU64(4u) | 256ul);
        // sw           $v0, 0x34($s2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18u) + 52u, ctx->GetU32(2u));
    // Shared store of the flag word built by L12–L15; those paths keep it in a0, not v0.
    L16:;
        // sw           $a0, 0x6c($s2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18u) + 108u, ctx->GetU32(4u));
    // Common exit that reports 1.
    L17:;
        {
            int always15 = 1;
            // addiu        $v0, $zero, 0x1
            ctx->SetS32(2u, 1);
            if (always15 != 0) { goto L52; }
        }
    // Writes the result into +0x2c of the object that s2's +8 points to. It then runs the
    // event-type tail at L31 instead of returning.
    L18:;
        // jal          0x003a8700
        ctx->SetU64(31u, 3691556uL);
        // daddu        $a0, $s1, $zero
        ctx->SetU64(4u, ctx->GetU64(17u) + ctx->GetU64(0u));
        sub_003A8700(ctx, ram);
        // lw           $v1, 0x8($s2)
        ctx->SetS32(3u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18u) + 8u)));
        {
            int always16 = 1;
            // sw           $v0, 0x2c($v1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3u) + 44u, ctx->GetU32(2u));
            if (always16 != 0) { goto L31; }
        }
    // s4 keeps the old +0x2c value so a change can be detected after clamping. When bit 2 of +0x6c
    // is set, sub_0038A518 runs first, with a0 = the a0 object and a1 = that object's +0x48 word.
    L19:;
        // jal          0x003a8700
        ctx->SetU64(31u, 3691576uL);
        // daddu        $a0, $s1, $zero
        ctx->SetU64(4u, ctx->GetU64(17u) + ctx->GetU64(0u));
        sub_003A8700(ctx, ram);
        // daddu        $s0, $v0, $zero
        ctx->SetU64(16u, ctx->GetU64(2u) + ctx->GetU64(0u));
        // lw           $v0, 0x6c($s2)
        ctx->SetS32(2u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18u) + 108u)));
        // andi         $v0, $v0, 0x4
        ctx->SetU64(2u, ctx->GetU64(2u) & 4ul);
        bool branch26 = ctx->GetU64(2u) == ctx->GetU64(0u);
        // lw           $s4, 0x2c($s2)
        ctx->SetS32(20u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18u) + 44u)));
        if (!branch26)
        {
            // lw           $a1, 0x48($s3)
            ctx->SetS32(5u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19u) + 72u)));
            // jal          0x0038a518
            ctx->SetU64(31u, 3691608uL);
            // daddu        $a0, $s3, $zero
            ctx->SetU64(4u, ctx->GetU64(19u) + ctx->GetU64(0u));
            sub_0038A518(ctx, ram);
        }
        // lw           $v1, 0x28($s2)
        ctx->SetS32(3u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18u) + 40u)));
        // slt          $v0, $v1, $s0
        ctx->SetU64(2u, ((long)ctx->GetS64(3u) < ctx->GetS64(16u)) ? 1u : 0u);
        // Clamps the new value to the limit in +0x28, compared signed. Example: limit 10, value 15
        // gives 10.
        bool branch27 = ctx->GetU64(2u) == ctx->GetU64(0u);
        // sw           $s0, 0x2c($s2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18u) + 44u, ctx->GetU32(16u));
        if (!branch27)
        {
            // sw           $v1, 0x2c($s2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18u) + 44u, ctx->GetU32(3u));
        }
        // lw           $v0, 0x2c($s2)
        ctx->SetS32(2u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18u) + 44u)));
        // A result of zero or below becomes 1, so +0x2c is at least 1 even when the limit is below
        // 1. Examples: value −3 gives 1; limit 0 with value 5 clamps to 0 and then becomes 1.
        if (!(ctx->GetS64(2u) > 0L))
        {
            // addiu        $v0, $zero, 0x1
            ctx->SetS32(2u, 1);
            // sw           $v0, 0x2c($s2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18u) + 44u, ctx->GetU32(2u));
            // lw           $v0, 0x2c($s2)
            ctx->SetS32(2u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18u) + 44u)));
        }
        // If the clamped value equals the old one, nothing else changes. The 0x204 load runs on
        // both paths but is stored only on a change.
        bool branch28 = ctx->GetU64(20u) == ctx->GetU64(2u);
        // addiu        $v0, $zero, 0x204
        ctx->SetS32(2u, 516);
        if (branch28)
        {
            goto L31;
        }
        {
            // Replaces the whole +0x6c word with 0x204 instead of OR-ing bits in, so every other
            // flag is cleared. L26, by contrast, ORs 0x204 in.
            int always17 = 1;
            // sw           $v0, 0x6c($s2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18u) + 108u, ctx->GetU32(2u));
            if (always17 != 0) { goto L31; }
        }
    // Same local reference setup as L0. s0 keeps the fixed base so the counted record's address
    // can be rebuilt for the +0x1c test.
    L20:;
        // lui          $v1, 0x4a00
        ctx->SetS32(3u, 4849664);
        // daddu        $a0, $s1, $zero
        ctx->SetU64(4u, ctx->GetU64(17u) + ctx->GetU64(0u));
        // lhu          $v0, -0x9d8($v1)
        ctx->SetZ32(2u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3u) + 4294964776u));
        // addiu        $a2, $v1, -0x9d8
        ctx->SetS32(6u, unchecked((int)ctx->GetS32(3u) + -2520));
        // daddu        $a1, $sp, $zero
        ctx->SetU64(5u, ctx->GetU64(29u) + ctx->GetU64(0u));
        // sw           $a2, 0x0($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29u), ctx->GetU32(6u));
        // addiu        $v0, $v0, 0x1
        ctx->SetS32(2u, unchecked((int)ctx->GetS32(2u) + 1));
        // daddu        $s0, $v1, $zero
        ctx->SetU64(16u, ctx->GetU64(3u) + ctx->GetU64(0u));
        // jal          0x003a8ac8
        ctx->SetU64(31u, 3691708uL);
        // sh           $v0, -0x9d8($v1)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3u) + 4294964776u, unchecked((ushort)ctx->GetU32(2u)));
        // As at L0, a1 = sp gives the callee the sp+0 slot, and the pointer is reread from that
        // slot afterwards.
        sub_003A8AC8(ctx, ram);
        // lw           $a0, 0x18($s2)
        ctx->SetS32(4u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18u) + 24u)));
        // lw           $a1, 0x0($sp)
        ctx->SetS32(5u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29u))));
        // lhu          $a2, 0x2($a0)
        ctx->SetZ32(6u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(4u) + 2u));
        // lhu          $v0, 0x2($a1)
        ctx->SetZ32(2u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5u) + 2u));
        bool branch29 = !(ctx->GetU64(6u) == ctx->GetU64(2u));
        // daddu        $v0, $zero, $zero
        ctx->SetU64(2u, ctx->GetU64(0u) + ctx->GetU64(0u));
        if (!branch29)
        {
            bool branch30 = !(ctx->GetU64(4u) == ctx->GetU64(5u));
            // addiu        $a0, $a0, 0x8
            ctx->SetS32(4u, unchecked((int)ctx->GetS32(4u) + 8));
            if (!branch30)
            {
                int always18 = 1;
                // addiu        $v0, $zero, 0x1
                ctx->SetS32(2u, 1);
                if (always18 != 0) { goto L21; }
            }
            // jal          0x0047c2f0
            ctx->SetU64(31u, 3691756uL);
            // addiu        $a1, $a1, 0x8
            ctx->SetS32(5u, unchecked((int)ctx->GetS32(5u) + 8));
            sub_0047C2F0(ctx, ram);
            // sltiu        $v0, $v0, 0x1
            ctx->SetU64(2u, (ctx->GetU64(2u) < 1ul) ? 1u : 0u);
        }
    L21:;
        // sltiu        $v0, $v0, 0x1
        ctx->SetU64(2u, (ctx->GetU64(2u) < 1ul) ? 1u : 0u);
        bool branch31 = ctx->GetU64(2u) == ctx->GetU64(0u);
        // lw           $v1, 0x0($sp)
        ctx->SetS32(3u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29u))));
        // Runs only when the sp+0 record differs from the +0x18 record. The swap first raises the
        // sp+0 record's count, then drops the old +0x18 record's count, releasing it at zero, then
        // stores the new pointer. The stored reference and the local one in sp+0 each hold their
        // own count.
        if (!branch31)
        {
            // lhu          $v0, 0x0($v1)
            ctx->SetZ32(2u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3u)));
            // addiu        $v0, $v0, 0x1
            ctx->SetS32(2u, unchecked((int)ctx->GetS32(2u) + 1));
            // sh           $v0, 0x0($v1)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3u), unchecked((ushort)ctx->GetU32(2u)));
            // lw           $a1, 0x18($s2)
            ctx->SetS32(5u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18u) + 24u)));
            // lhu          $v0, 0x0($a1)
            ctx->SetZ32(2u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5u)));
            // addiu        $v0, $v0, -0x1
            ctx->SetS32(2u, unchecked((int)ctx->GetS32(2u) + -1));
            // andi         $v1, $v0, 0xffff
            ctx->SetU64(3u, ctx->GetU64(2u) & 65535ul);
            bool branch32 = !(ctx->GetU64(3u) == ctx->GetU64(0u));
            // sh           $v0, 0x0($a1)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5u), unchecked((ushort)ctx->GetU32(2u)));
            if (!branch32)
            {
                // lhu          $a2, 0x4($a1)
                ctx->SetZ32(6u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5u) + 4u));
                // lui          $v0, 0x5300
                ctx->SetS32(2u, 5439488);
                // lw           $a0, -0x66e8($v0)
                ctx->SetS32(4u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2u) + 4294940952u)));
                // jal          0x003ad7f8
                ctx->SetU64(31u, 3691828uL);
                // addiu        $a2, $a2, 0x9
                ctx->SetS32(6u, unchecked((int)ctx->GetS32(6u) + 9));
                sub_003AD7F8(ctx, ram);
            }
            // lw           $v0, 0x0($sp)
            ctx->SetS32(2u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29u))));
            // addiu        $a0, $s0, -0x9d8
            ctx->SetS32(4u, unchecked((int)ctx->GetS32(16u) + -2520));
            // lw           $v1, 0x1c($s2)
            ctx->SetS32(3u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18u) + 28u)));
            // Compares +0x1c with the address whose halfword L20 raised, rebuilt from the fixed
            // base kept in s0. The node work runs only when +0x1c holds something else. In both
            // cases the flag word is then overwritten with 0x204.
            bool branch33 = ctx->GetU64(3u) == ctx->GetU64(4u);
            // sw           $v0, 0x18($s2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18u) + 24u, ctx->GetU32(2u));
            if (!branch33)
            {
                // daddu        $s4, $s3, $zero
                ctx->SetU64(20u, ctx->GetU64(19u) + ctx->GetU64(0u));
                // lui          $s7, 0x4a00
                ctx->SetS32(23u, 4849664);
                bool branch34 = ctx->GetU64(19u) == ctx->GetU64(0u);
                // addiu        $fp, $s2, 0x1c
                ctx->SetS32(30u, unchecked((int)ctx->GetS32(18u) + 28));
                // Inside this block s3, s5 and s6 stop holding the arguments. s3 becomes the
                // constant 1, s5 becomes 18 and s6 becomes 13 for the walk below. s4 already holds
                // the a0 object, and nothing after this block on the L20 path reads s3, s5 or s6
                // as arguments.
                if (!branch34)
                {
                    // addiu        $s6, $zero, 0xd
                    ctx->SetS32(22u, 13);
                    // addiu        $s3, $zero, 0x1
                    ctx->SetS32(19u, 1);
                    // addiu        $s5, $zero, 0x12
                    ctx->SetS32(21u, 18);
                    int loopAgain;
                    // Walks from the a0 object up the chain of +0x48 links. It stops at the first
                    // node whose type from sub_003ACD28 is 13 or 18 and for which sub_003ACE70
                    // returns zero, or when the link is zero. s4 ends on the last node examined.
                    do
                    {
                        // daddu        $s1, $zero, $zero
                        ctx->SetU64(17u, ctx->GetU64(0u) + ctx->GetU64(0u));
                        // daddu        $s0, $zero, $zero
                        ctx->SetU64(16u, ctx->GetU64(0u) + ctx->GetU64(0u));
                        // jal          0x003acd28
                        ctx->SetU64(31u, 3691896uL);
                        // daddu        $a0, $s4, $zero
                        ctx->SetU64(4u, ctx->GetU64(20u) + ctx->GetU64(0u));
                        sub_003ACD28(ctx, ram);
                        if (ctx->GetU64(2u) == ctx->GetU64(22u))
                        {
                            // jal          0x003ace70
                            ctx->SetU64(31u, 3691912uL);
                            // daddu        $a0, $s4, $zero
                            ctx->SetU64(4u, ctx->GetU64(20u) + ctx->GetU64(0u));
                            sub_003ACE70(ctx, ram);
                            // s3 is the constant 1 here, so s0 becomes 1 exactly when sub_003ACE70
                            // returned zero.
                            if (ctx->GetU64(2u) == 0ul) { ctx->SetU64(16u, ctx->GetU64(19u)); }
                        }
                        if (!(ctx->GetU64(16u) == ctx->GetU64(0u)))
                        {
                            // addiu        $s1, $zero, 0x1
                            ctx->SetS32(17u, 1);
                        }
                        else
                        {
                            // daddu        $s0, $zero, $zero
                            ctx->SetU64(16u, ctx->GetU64(0u) + ctx->GetU64(0u));
                            // jal          0x003acd28
                            ctx->SetU64(31u, 3691936uL);
                            // daddu        $a0, $s4, $zero
                            ctx->SetU64(4u, ctx->GetU64(20u) + ctx->GetU64(0u));
                            sub_003ACD28(ctx, ram);
                            if (ctx->GetU64(2u) == ctx->GetU64(21u))
                            {
                                // jal          0x003ace70
                                ctx->SetU64(31u, 3691952uL);
                                // daddu        $a0, $s4, $zero
                                ctx->SetU64(4u, ctx->GetU64(20u) + ctx->GetU64(0u));
                                sub_003ACE70(ctx, ram);
                                if (ctx->GetU64(2u) == 0ul) { ctx->SetU64(16u, ctx->GetU64(19u)); }
                            }
                            if (!(ctx->GetU64(16u) == ctx->GetU64(0u)))
                            {
                                // addiu        $s1, $zero, 0x1
                                ctx->SetS32(17u, 1);
                            }
                        }
                        // This load of s0 from the global list head runs on both paths. L22
                        // therefore sees the head as it stands after the walk's calls, however the
                        // loop ends. The matching load after the loop covers only the case where
                        // a0 was zero and the walk was skipped.
                        bool branch35 = !(ctx->GetU64(17u) == ctx->GetU64(0u));
                        // lw           $s0, -0x9c0($s7)
                        ctx->SetS32(16u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23u) + 4294964800u)));
                        if (branch35)
                        {
                            goto L22;
                        }
                        // lw           $v0, 0x48($s4)
                        ctx->SetS32(2u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20u) + 72u)));
                        if (ctx->GetU64(2u) == ctx->GetU64(0u))
                        {
                            goto L22;
                        }
                        loopAgain = 1;
                        // daddu        $s4, $v0, $zero
                        ctx->SetU64(20u, ctx->GetU64(2u) + ctx->GetU64(0u));
                    } while (loopAgain != 0);
                }
                // lw           $s0, -0x9c0($s7)
                ctx->SetS32(16u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23u) + 4294964800u)));
            L22:;
                // A nonzero head means a recycled node is available to pop. A zero head falls
                // through to allocating a new node.
                bool branch36 = ctx->GetU64(16u) == ctx->GetU64(0u);
                // lui          $v1, 0x4a00
                ctx->SetS32(3u, 4849664);
                // Pops the node: the head advances to the node's +0x10 link, and bit 2 of the
                // node's +0 word is set. The node is then offered to the array described at the
                // other global, which holds a limit at +0, a count at +4 and data at +8.
                if (!branch36)
                {
                    // lw           $v0, 0x0($s0)
                    ctx->SetS32(2u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16u))));
                    // lw           $a0, 0x10($s0)
                    ctx->SetS32(4u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16u) + 16u)));
                    // lw           $a1, -0x208c($v1)
                    ctx->SetS32(5u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3u) + 4294958964u)));
                    // ori          $a2, $v0, 0x4
                    ctx->SetU64(6u, ctx->GetU64(2u) | 4ul);
                    // sw           $a0, -0x9c0($s7)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(23u) + 4294964800u, ctx->GetU32(4u));
                    // sw           $a2, 0x0($s0)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16u), ctx->GetU32(6u));
                    // lw           $a0, 0x4($a1)
                    ctx->SetS32(4u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5u) + 4u)));
                    // lw           $v0, 0x0($a1)
                    ctx->SetS32(2u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5u))));
                    // slt          $v0, $a0, $v0
                    ctx->SetU64(2u, ((long)ctx->GetS64(4u) < ctx->GetS64(2u)) ? 1u : 0u);
                    // Appends only while the +4 count is below the +0 limit, compared signed.
                    // Example: limit 8, count 3 stores the node at data + 12 and makes the count
                    // 4. At count 8 nothing is stored and bit 2 is cleared again, so the bit stays
                    // set only when the append happened.
                    if (!(ctx->GetU64(2u) == ctx->GetU64(0u)))
                    {
                        // lw           $v0, 0x8($a1)
                        ctx->SetS32(2u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5u) + 8u)));
                    }
                    else
                    {
                        // addiu        $v0, $zero, -0x5
                        ctx->SetS32(2u, -5);
                        // and          $v0, $a2, $v0
                        ctx->SetU64(2u, ctx->GetU64(6u) & ctx->GetU64(2u));
                        {
                            int always19 = 1;
                            // sw           $v0, 0x0($s0)
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16u), ctx->GetU32(2u));
                            if (always19 != 0) { goto L23; }
                        }
                    }
                    // sll          $v1, $a0, 2
                    ctx->SetS32(3u, unchecked((int)ctx->GetU32(4u) << 2));
                    // addiu        $a0, $a0, 0x1
                    ctx->SetS32(4u, unchecked((int)ctx->GetS32(4u) + 1));
                    // addu         $v1, $v1, $v0
                    ctx->SetS32(3u, unchecked((int)ctx->GetS32(3u) + ctx->GetS32(2u)));
                    // sw           $s0, 0x0($v1)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3u), ctx->GetU32(16u));
                    // sw           $a0, 0x4($a1)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5u) + 4u, ctx->GetU32(4u));
                // Only recycled nodes reach here; the allocation path goes straight to L24.
                L23:;
                    // addiu        $s1, $s0, 0xc
                    ctx->SetS32(17u, unchecked((int)ctx->GetS32(16u) + 12));
                    // jal          0x00364250
                    ctx->SetU64(31u, 3692096uL);
                    // daddu        $a0, $s1, $zero
                    ctx->SetU64(4u, ctx->GetU64(17u) + ctx->GetU64(0u));
                    sub_00364250(ctx, ram);
                    // A nonzero result from sub_00364250 on the node's +0xc address skips
                    // sub_003B3B98. Both paths reload the sp+0 record into v1 for L24.
                    bool branch37 = !(ctx->GetU64(2u) == ctx->GetU64(0u));
                    // lw           $v1, 0x0($sp)
                    ctx->SetS32(3u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29u))));
                    if (branch37)
                    {
                        goto L24;
                    }
                    // daddu        $a0, $s1, $zero
                    ctx->SetU64(4u, ctx->GetU64(17u) + ctx->GetU64(0u));
                    // jal          0x003b3b98
                    ctx->SetU64(31u, 3692116uL);
                    // daddu        $a1, $zero, $zero
                    ctx->SetU64(5u, ctx->GetU64(0u) + ctx->GetU64(0u));
                    sub_003B3B98(ctx, ram);
                    {
                        int always20 = 1;
                        // lw           $v1, 0x0($sp)
                        ctx->SetS32(3u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29u))));
                        if (always20 != 0) { goto L24; }
                    }
                }
                // lui          $v0, 0x5300
                ctx->SetS32(2u, 5439488);
                // addiu        $a1, $zero, 0x14
                ctx->SetS32(5u, 20);
                // jal          0x003ad6b8
                ctx->SetU64(31u, 3692140uL);
                // lw           $a0, -0x66e8($v0)
                ctx->SetS32(4u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2u) + 4294940952u)));
                // Runs when the free list is empty. sub_003AD6B8 gets the global word and a1 = 20
                // (0x14), and the node fields used here end with the word at +0x10, bytes 16 to
                // 19. The result of sub_003A4BC0 becomes the node in s0.
                sub_003AD6B8(ctx, ram);
                // jal          0x003a4bc0
                ctx->SetU64(31u, 3692148uL);
                // daddu        $a0, $v0, $zero
                ctx->SetU64(4u, ctx->GetU64(2u) + ctx->GetU64(0u));
                sub_003A4BC0(ctx, ram);
                // daddu        $s0, $v0, $zero
                ctx->SetU64(16u, ctx->GetU64(2u) + ctx->GetU64(0u));
                // lw           $v1, 0x0($sp)
                ctx->SetS32(3u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29u))));
            // Moves the sp+0 record into the node's +0xc field with counting. The new record's
            // count is raised, the old +0xc record's count is dropped and released at zero, and
            // then the pointer is written. The old +0xc pointer is read without a zero test, so a
            // node from the allocation path must already hold a record there.
            L24:;
                // lhu          $v0, 0x0($v1)
                ctx->SetZ32(2u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3u)));
                // addiu        $v0, $v0, 0x1
                ctx->SetS32(2u, unchecked((int)ctx->GetS32(2u) + 1));
                // sh           $v0, 0x0($v1)
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3u), unchecked((ushort)ctx->GetU32(2u)));
                // lw           $a1, 0xc($s0)
                ctx->SetS32(5u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16u) + 12u)));
                // lhu          $v0, 0x0($a1)
                ctx->SetZ32(2u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5u)));
                // addiu        $v0, $v0, -0x1
                ctx->SetS32(2u, unchecked((int)ctx->GetS32(2u) + -1));
                // andi         $v1, $v0, 0xffff
                ctx->SetU64(3u, ctx->GetU64(2u) & 65535ul);
                bool branch38 = !(ctx->GetU64(3u) == ctx->GetU64(0u));
                // sh           $v0, 0x0($a1)
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(5u), unchecked((ushort)ctx->GetU32(2u)));
                if (!branch38)
                {
                    // lhu          $a2, 0x4($a1)
                    ctx->SetZ32(6u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5u) + 4u));
                    // lui          $v0, 0x5300
                    ctx->SetS32(2u, 5439488);
                    // lw           $a0, -0x66e8($v0)
                    ctx->SetS32(4u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2u) + 4294940952u)));
                    // jal          0x003ad7f8
                    ctx->SetU64(31u, 3692212uL);
                    // addiu        $a2, $a2, 0x9
                    ctx->SetS32(6u, unchecked((int)ctx->GetS32(6u) + 9));
                    sub_003AD7F8(ctx, ram);
                }
                // lw           $v0, 0x0($sp)
                ctx->SetS32(2u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29u))));
                // lui          $a0, 0x5300
                ctx->SetS32(4u, 5439488);
                // addiu        $a0, $a0, -0x66a8
                ctx->SetS32(4u, unchecked((int)ctx->GetS32(4u) + -26280));
                // daddu        $a1, $s4, $zero
                ctx->SetU64(5u, ctx->GetU64(20u) + ctx->GetU64(0u));
                // daddu        $a3, $fp, $zero
                ctx->SetU64(7u, ctx->GetU64(30u) + ctx->GetU64(0u));
                // sw           $v0, 0xc($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16u) + 12u, ctx->GetU32(2u));
                // daddu        $t0, $s0, $zero
                ctx->SetU64(8u, ctx->GetU64(16u) + ctx->GetU64(0u));
                // daddu        $a2, $zero, $zero
                ctx->SetU64(6u, ctx->GetU64(0u) + ctx->GetU64(0u));
                // addiu        $t1, $zero, 0x1
                ctx->SetS32(9u, 1);
                // addiu        $t2, $zero, 0x1
                ctx->SetS32(10u, 1);
                // jal          0x00365690
                ctx->SetU64(31u, 3692260uL);
                // daddu        $t3, $zero, $zero
                ctx->SetU64(11u, ctx->GetU64(0u) + ctx->GetU64(0u));
                // sub_00365690 takes eight integer arguments in a0–a3 and t0–t3. They are a fixed
                // global address, the node from the walk (s4, zero when a0 was zero), 0, the
                // address of s2's +0x1c field, the node, 1, 1 and 0.
                sub_00365690(ctx, ram);
            }
            // addiu        $v0, $zero, 0x204
            ctx->SetS32(2u, 516);
            // sw           $v0, 0x6c($s2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18u) + 108u, ctx->GetU32(2u));
        }
        // lw           $a1, 0x0($sp)
        ctx->SetS32(5u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29u))));
        // lhu          $v0, 0x0($a1)
        ctx->SetZ32(2u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5u)));
        // addiu        $v0, $v0, -0x1
        ctx->SetS32(2u, unchecked((int)ctx->GetS32(2u) + -1));
        // andi         $v1, $v0, 0xffff
        ctx->SetU64(3u, ctx->GetU64(2u) & 65535ul);
        bool branch39 = !(ctx->GetU64(3u) == ctx->GetU64(0u));
        // sh           $v0, 0x0($a1)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5u), unchecked((ushort)ctx->GetU32(2u)));
        if (branch39)
        {
            goto L17;
        }
        // lhu          $a2, 0x4($a1)
        ctx->SetZ32(6u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5u) + 4u));
        // lui          $v0, 0x5300
        ctx->SetS32(2u, 5439488);
        // lw           $a0, -0x66e8($v0)
        ctx->SetS32(4u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2u) + 4294940952u)));
        // jal          0x003ad7f8
        ctx->SetU64(31u, 3692312uL);
        // addiu        $a2, $a2, 0x9
        ctx->SetS32(6u, unchecked((int)ctx->GetS32(6u) + 9));
        sub_003AD7F8(ctx, ram);
        {
            int always21 = 1;
            // addiu        $v0, $zero, 0x1
            ctx->SetS32(2u, 1);
            if (always21 != 0) { goto L52; }
        }
    // Stores the result with top byte 0xFF in +0x24 and sets flag 0x400 with bit 0 cleared. If
    // +0x68 holds a pointer, that object's +8 word gets the value with the top byte stripped.
    // Example: result 0x123456 gives +0x24 = 0xFF123456 and 0x123456 at +8.
    L25:;
        // jal          0x003a8700
        ctx->SetU64(31u, 3692328uL);
        // daddu        $a0, $s1, $zero
        ctx->SetU64(4u, ctx->GetU64(17u) + ctx->GetU64(0u));
        sub_003A8700(ctx, ram);
        // lw           $a0, 0x6c($s2)
        ctx->SetS32(4u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18u) + 108u)));
        // lui          $a1, 0xffff
        ctx->SetS32(5u, -65536);
        // ori          $a1, $a1, 0xfffe
        ctx->SetU64(5u, ctx->GetU64(5u) | 65534ul);
        // lui          $v1, 0xff00
        ctx->SetS32(3u, -16777216);
        // and          $a0, $a0, $a1
        ctx->SetU64(4u, ctx->GetU64(4u) & ctx->GetU64(5u));
        // or           $v1, $v0, $v1
        ctx->SetU64(3u, ctx->GetU64(2u) | ctx->GetU64(3u));
        // ori          $a0, $a0, 0x400
        ctx->SetU64(4u, ctx->GetU64(4u) | 1024ul);
        // lw           $a2, 0x68($s2)
        ctx->SetS32(6u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18u) + 104u)));
        // sw           $v1, 0x24($s2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18u) + 36u, ctx->GetU32(3u));
        bool branch40 = ctx->GetU64(6u) == ctx->GetU64(0u);
        // sw           $a0, 0x6c($s2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18u) + 108u, ctx->GetU32(4u));
        // A zero +0x68 skips the second store; the flag word is already written.
        if (branch40)
        {
            goto L17;
        }
        // lui          $v0, 0xff
        ctx->SetS32(2u, 16711680);
        // ori          $v0, $v0, 0xffff
        ctx->SetU64(2u, ctx->GetU64(2u) | 65535ul);
        // and          $v0, $v1, $v0
        ctx->SetU64(2u, ctx->GetU64(3u) & ctx->GetU64(2u));
        {
            int always22 = 1;
            // sw           $v0, 0x8($a2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6u) + 8u, ctx->GetU32(2u));
            if (always22 != 0) { goto L17; }
        }
    // Same as L20, but for the +0x1c field. On a change it swaps the counted reference, calls
    // sub_00381CB8, and ORs 0x204 into the flags with bit 0 cleared, keeping the other bits.
    L26:;
        // lui          $a2, 0x4a00
        ctx->SetS32(6u, 4849664);
        // daddu        $a0, $s1, $zero
        ctx->SetU64(4u, ctx->GetU64(17u) + ctx->GetU64(0u));
        // lhu          $v1, -0x9d8($a2)
        ctx->SetZ32(3u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(6u) + 4294964776u));
        // addiu        $v0, $a2, -0x9d8
        ctx->SetS32(2u, unchecked((int)ctx->GetS32(6u) + -2520));
        // sw           $v0, 0x0($sp)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29u), ctx->GetU32(2u));
        // daddu        $a1, $sp, $zero
        ctx->SetU64(5u, ctx->GetU64(29u) + ctx->GetU64(0u));
        // addiu        $v1, $v1, 0x1
        ctx->SetS32(3u, unchecked((int)ctx->GetS32(3u) + 1));
        // jal          0x003a8ac8
        ctx->SetU64(31u, 3692428uL);
        // sh           $v1, -0x9d8($a2)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(6u) + 4294964776u, unchecked((ushort)ctx->GetU32(3u)));
        sub_003A8AC8(ctx, ram);
        // lw           $a0, 0x1c($s2)
        ctx->SetS32(4u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18u) + 28u)));
        // lw           $a1, 0x0($sp)
        ctx->SetS32(5u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29u))));
        // lhu          $a2, 0x2($a0)
        ctx->SetZ32(6u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(4u) + 2u));
        // lhu          $v0, 0x2($a1)
        ctx->SetZ32(2u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5u) + 2u));
        bool branch41 = !(ctx->GetU64(6u) == ctx->GetU64(2u));
        // daddu        $v0, $zero, $zero
        ctx->SetU64(2u, ctx->GetU64(0u) + ctx->GetU64(0u));
        if (!branch41)
        {
            bool branch42 = !(ctx->GetU64(4u) == ctx->GetU64(5u));
            // addiu        $a0, $a0, 0x8
            ctx->SetS32(4u, unchecked((int)ctx->GetS32(4u) + 8));
            if (!branch42)
            {
                int always23 = 1;
                // addiu        $v0, $zero, 0x1
                ctx->SetS32(2u, 1);
                if (always23 != 0) { goto L27; }
            }
            // jal          0x0047c2f0
            ctx->SetU64(31u, 3692476uL);
            // addiu        $a1, $a1, 0x8
            ctx->SetS32(5u, unchecked((int)ctx->GetS32(5u) + 8));
            sub_0047C2F0(ctx, ram);
            // sltiu        $v0, $v0, 0x1
            ctx->SetU64(2u, (ctx->GetU64(2u) < 1ul) ? 1u : 0u);
        }
    L27:;
        // sltiu        $v0, $v0, 0x1
        ctx->SetU64(2u, (ctx->GetU64(2u) < 1ul) ? 1u : 0u);
        bool branch43 = ctx->GetU64(2u) == ctx->GetU64(0u);
        // lw           $v1, 0x0($sp)
        ctx->SetS32(3u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29u))));
        if (!branch43)
        {
            // lhu          $v0, 0x0($v1)
            ctx->SetZ32(2u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3u)));
            // addiu        $v0, $v0, 0x1
            ctx->SetS32(2u, unchecked((int)ctx->GetS32(2u) + 1));
            // sh           $v0, 0x0($v1)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3u), unchecked((ushort)ctx->GetU32(2u)));
            // lw           $a1, 0x1c($s2)
            ctx->SetS32(5u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18u) + 28u)));
            // lhu          $v0, 0x0($a1)
            ctx->SetZ32(2u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5u)));
            // addiu        $v0, $v0, -0x1
            ctx->SetS32(2u, unchecked((int)ctx->GetS32(2u) + -1));
            // andi         $v1, $v0, 0xffff
            ctx->SetU64(3u, ctx->GetU64(2u) & 65535ul);
            bool branch44 = !(ctx->GetU64(3u) == ctx->GetU64(0u));
            // sh           $v0, 0x0($a1)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5u), unchecked((ushort)ctx->GetU32(2u)));
            if (!branch44)
            {
                // lhu          $a2, 0x4($a1)
                ctx->SetZ32(6u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5u) + 4u));
                // lui          $v0, 0x5300
                ctx->SetS32(2u, 5439488);
                // lw           $a0, -0x66e8($v0)
                ctx->SetS32(4u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2u) + 4294940952u)));
                // jal          0x003ad7f8
                ctx->SetU64(31u, 3692548uL);
                // addiu        $a2, $a2, 0x9
                ctx->SetS32(6u, unchecked((int)ctx->GetS32(6u) + 9));
                sub_003AD7F8(ctx, ram);
            }
            // lw           $v0, 0x0($sp)
            ctx->SetS32(2u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29u))));
            // daddu        $a1, $s3, $zero
            ctx->SetU64(5u, ctx->GetU64(19u) + ctx->GetU64(0u));
            // daddu        $a0, $s2, $zero
            ctx->SetU64(4u, ctx->GetU64(18u) + ctx->GetU64(0u));
            // jal          0x00381cb8
            ctx->SetU64(31u, 3692568uL);
            // sw           $v0, 0x1c($s2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18u) + 28u, ctx->GetU32(2u));
            // The new pointer is stored in +0x1c before sub_00381CB8 runs, which gets a0 = s2 and
            // a1 = the a0 object.
            sub_00381CB8(ctx, ram);
            // lw           $v1, 0x6c($s2)
            ctx->SetS32(3u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18u) + 108u)));
            // lui          $v0, 0xffff
            ctx->SetS32(2u, -65536);
            // ori          $v0, $v0, 0xfffe
            ctx->SetU64(2u, ctx->GetU64(2u) | 65534ul);
            // and          $v1, $v1, $v0
            ctx->SetU64(3u, ctx->GetU64(3u) & ctx->GetU64(2u));
            // ori          $v1, $v1, 0x204
            ctx->SetU64(3u, ctx->GetU64(3u) | 516ul);
            // sw           $v1, 0x6c($s2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18u) + 108u, ctx->GetU32(3u));
        }
        // lw           $a1, 0x0($sp)
        ctx->SetS32(5u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29u))));
        // lhu          $v0, 0x0($a1)
        ctx->SetZ32(2u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5u)));
        // addiu        $v0, $v0, -0x1
        ctx->SetS32(2u, unchecked((int)ctx->GetS32(2u) + -1));
        // andi         $v1, $v0, 0xffff
        ctx->SetU64(3u, ctx->GetU64(2u) & 65535ul);
        bool branch45 = !(ctx->GetU64(3u) == ctx->GetU64(0u));
        // sh           $v0, 0x0($a1)
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5u), unchecked((ushort)ctx->GetU32(2u)));
        if (branch45)
        {
            goto L17;
        }
        // lhu          $a2, 0x4($a1)
        ctx->SetZ32(6u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5u) + 4u));
        // lui          $v0, 0x5300
        ctx->SetS32(2u, 5439488);
        // lw           $a0, -0x66e8($v0)
        ctx->SetS32(4u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2u) + 4294940952u)));
        // jal          0x003ad7f8
        ctx->SetU64(31u, 3692636uL);
        // addiu        $a2, $a2, 0x9
        ctx->SetS32(6u, unchecked((int)ctx->GetS32(6u) + 9));
        sub_003AD7F8(ctx, ram);
        {
            int always24 = 1;
            // addiu        $v0, $zero, 0x1
            ctx->SetS32(2u, 1);
            if (always24 != 0) { goto L52; }
        }
    // Writes the result into +0x30 of the object at s2's +8. It sets flags 0x1000 and 0x4 with bit
    // 0 cleared and returns 1.
    L28:;
        // jal          0x003a8700
        ctx->SetU64(31u, 3692652uL);
        // daddu        $a0, $s1, $zero
        ctx->SetU64(4u, ctx->GetU64(17u) + ctx->GetU64(0u));
        sub_003A8700(ctx, ram);
        // lw           $v1, 0x8($s2)
        ctx->SetS32(3u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18u) + 8u)));
        // lui          $a0, 0xffff
        ctx->SetS32(4u, -65536);
        // ori          $a0, $a0, 0xfffe
        ctx->SetU64(4u, ctx->GetU64(4u) | 65534ul);
        // sw           $v0, 0x30($v1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3u) + 48u, ctx->GetU32(2u));
        // addiu        $v0, $zero, 0x1
        ctx->SetS32(2u, 1);
        // lw           $v1, 0x6c($s2)
        ctx->SetS32(3u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18u) + 108u)));
        // and          $v1, $v1, $a0
        ctx->SetU64(3u, ctx->GetU64(3u) & ctx->GetU64(4u));
        // ori          $v1, $v1, 0x1004
        ctx->SetU64(3u, ctx->GetU64(3u) | 4100ul);
        {
            int always25 = 1;
            // sw           $v1, 0x6c($s2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18u) + 108u, ctx->GetU32(3u));
            if (always25 != 0) { goto L52; }
        }
    // Bit 4 of the word at s1 gates this case. (w >> 4) & 1, flipped, is nonzero when the bit is
    // clear, and the routine then returns 0 without touching s2. Example: w = 0x10 goes on; w =
    // 0x20 returns 0.
    L29:;
        // lw           $v0, 0x0($s1)
        ctx->SetS32(2u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17u))));
        // sra          $v0, $v0, 4
        ctx->SetS32(2u, unchecked((int)ctx->GetS32(2u) >> 4));
        // andi         $v0, $v0, 0x1
        ctx->SetU64(2u, ctx->GetU64(2u) & 1ul);
        // xori         $v0, $v0, 0x1
        ctx->SetU64(2u, ctx->GetU64(2u) ^ 1ul);
        bool branch46 = !(ctx->GetU64(2u) == ctx->GetU64(0u));
        // daddu        $v0, $zero, $zero
        ctx->SetU64(2u, ctx->GetU64(0u) + ctx->GetU64(0u));
        if (branch46)
        {
            goto L52;
        }
        // jal          0x003a8808
        ctx->SetU64(31u, 3692724uL);
        // daddu        $a0, $s1, $zero
        ctx->SetU64(4u, ctx->GetU64(17u) + ctx->GetU64(0u));
        sub_003A8808(ctx, ram);
        // mov.s        $f1, $f0
        ctx->SetFpuBits(1u, ctx->GetFpuBits(0u));
        // mtc1         $zero, $f0
        ctx->SetFpuBits(0u, ctx->GetU32(0u));
        // c.lt.s       $f1, $f0
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
        // A negative float from sub_003A8808 returns 1 with no change; zero and positive values go
        // on. The compare is against 0.0, loaded from the zero register.
        bool branch47 = ctx->Cop1Condition;
        // addiu        $v0, $zero, 0x1
        ctx->SetS32(2u, 1);
        if (branch47)
        {
            goto L52;
        }
        // lwc1         $f0, 0x54($s2)
        ctx->SetFpuBits(0u, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18u) + 84u));
        // lui          $a0, 0xffff
        ctx->SetS32(4u, -65536);
        // lw           $v1, 0x6c($s2)
        ctx->SetS32(3u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18u) + 108u)));
        // ori          $a0, $a0, 0xfffe
        ctx->SetU64(4u, ctx->GetU64(4u) | 65534ul);
        // add.s        $f0, $f0, $f1
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        // and          $v1, $v1, $a0
        ctx->SetU64(3u, ctx->GetU64(3u) & ctx->GetU64(4u));
        // ori          $v1, $v1, 0x2004
        ctx->SetU64(3u, ctx->GetU64(3u) | 8196ul);
        // sw           $v1, 0x6c($s2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18u) + 108u, ctx->GetU32(3u));
        {
            // Sets +0x5c = +0x54 + the value, then sets flags 0x2000 and 0x4 with bit 0 cleared.
            // Example: 1.5 + 2.0 = 3.5.
            int always26 = 1;
            // swc1         $f0, 0x5c($s2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18u) + 92u, ctx->GetFpuBits(0u));
            if (always26 != 0) { goto L52; }
        }
    // Same as L29, but writes +0x58 from +0x50 and sets flag 0x4000.
    L30:;
        // lw           $v0, 0x0($s1)
        ctx->SetS32(2u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17u))));
        // sra          $v0, $v0, 4
        ctx->SetS32(2u, unchecked((int)ctx->GetS32(2u) >> 4));
        // andi         $v0, $v0, 0x1
        ctx->SetU64(2u, ctx->GetU64(2u) & 1ul);
        // xori         $v0, $v0, 0x1
        ctx->SetU64(2u, ctx->GetU64(2u) ^ 1ul);
        bool branch48 = !(ctx->GetU64(2u) == ctx->GetU64(0u));
        // daddu        $v0, $zero, $zero
        ctx->SetU64(2u, ctx->GetU64(0u) + ctx->GetU64(0u));
        if (branch48)
        {
            goto L52;
        }
        // jal          0x003a8808
        ctx->SetU64(31u, 3692820uL);
        // daddu        $a0, $s1, $zero
        ctx->SetU64(4u, ctx->GetU64(17u) + ctx->GetU64(0u));
        sub_003A8808(ctx, ram);
        // mov.s        $f1, $f0
        ctx->SetFpuBits(1u, ctx->GetFpuBits(0u));
        // mtc1         $zero, $f0
        ctx->SetFpuBits(0u, ctx->GetU32(0u));
        // c.lt.s       $f1, $f0
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
        bool branch49 = ctx->Cop1Condition;
        // addiu        $v0, $zero, 0x1
        ctx->SetS32(2u, 1);
        if (branch49)
        {
            goto L52;
        }
        // lwc1         $f0, 0x50($s2)
        ctx->SetFpuBits(0u, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18u) + 80u));
        // lui          $a0, 0xffff
        ctx->SetS32(4u, -65536);
        // lw           $v1, 0x6c($s2)
        ctx->SetS32(3u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18u) + 108u)));
        // ori          $a0, $a0, 0xfffe
        ctx->SetU64(4u, ctx->GetU64(4u) | 65534ul);
        // add.s        $f0, $f0, $f1
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        // and          $v1, $v1, $a0
        ctx->SetU64(3u, ctx->GetU64(3u) & ctx->GetU64(4u));
        // ori          $v1, $v1, 0x4004
        ctx->SetU64(3u, ctx->GetU64(3u) | 16388ul);
        // sw           $v1, 0x6c($s2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18u) + 108u, ctx->GetU32(3u));
        {
            int always27 = 1;
            // swc1         $f0, 0x58($s2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18u) + 88u, ctx->GetFpuBits(0u));
            if (always27 != 0) { goto L52; }
        }
    // Entry for cases that end in the event tail. Paths that already set a0 enter at L32 directly.
    L31:;
        // daddu        $a0, $s3, $zero
        ctx->SetU64(4u, ctx->GetU64(19u) + ctx->GetU64(0u));
    // From here s2 no longer holds the +0x4c object. It is cleared, reused as a match flag, and
    // then holds the record from sub_003A46B0.
    L32:;
        // jal          0x003acd28
        ctx->SetU64(31u, 3692896uL);
        // daddu        $s2, $zero, $zero
        ctx->SetU64(18u, ctx->GetU64(0u) + ctx->GetU64(0u));
        sub_003ACD28(ctx, ram);
        // addiu        $v1, $zero, 0xd
        ctx->SetS32(3u, 13);
        bool branch50 = !(ctx->GetU64(2u) == ctx->GetU64(3u));
        // daddu        $s0, $zero, $zero
        ctx->SetU64(16u, ctx->GetU64(0u) + ctx->GetU64(0u));
        if (!branch50)
        {
            // jal          0x003ace70
            ctx->SetU64(31u, 3692916uL);
            // daddu        $a0, $s3, $zero
            ctx->SetU64(4u, ctx->GetU64(19u) + ctx->GetU64(0u));
            sub_003ACE70(ctx, ram);
            // sltiu        $s0, $v0, 0x1
            ctx->SetU64(16u, (ctx->GetU64(2u) < 1ul) ? 1u : 0u);
        }
        // The type test runs for 13, 18, 14, 15 and 19 in that order. Each passes only when
        // sub_003ACD28 returns that type and sub_003ACE70 returns zero. The first pass loads a0
        // from the word at s5.
        if (!(ctx->GetU64(16u) == ctx->GetU64(0u)))
        {
            // addiu        $s2, $zero, 0x1
            ctx->SetS32(18u, 1);
        }
        else
        {
            // daddu        $a0, $s3, $zero
            ctx->SetU64(4u, ctx->GetU64(19u) + ctx->GetU64(0u));
            // jal          0x003acd28
            ctx->SetU64(31u, 3692940uL);
            // daddu        $s0, $zero, $zero
            ctx->SetU64(16u, ctx->GetU64(0u) + ctx->GetU64(0u));
            sub_003ACD28(ctx, ram);
            // addiu        $v1, $zero, 0x12
            ctx->SetS32(3u, 18);
            if (ctx->GetU64(2u) == ctx->GetU64(3u))
            {
                // jal          0x003ace70
                ctx->SetU64(31u, 3692960uL);
                // daddu        $a0, $s3, $zero
                ctx->SetU64(4u, ctx->GetU64(19u) + ctx->GetU64(0u));
                sub_003ACE70(ctx, ram);
                // sltiu        $s0, $v0, 0x1
                ctx->SetU64(16u, (ctx->GetU64(2u) < 1ul) ? 1u : 0u);
            }
            if (!(ctx->GetU64(16u) == ctx->GetU64(0u)))
            {
                // addiu        $s2, $zero, 0x1
                ctx->SetS32(18u, 1);
            }
        }
        if (!(ctx->GetU64(18u) == ctx->GetU64(0u)))
        {
            // lw           $a0, 0x0($s5)
            ctx->SetS32(4u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21u))));
        }
        else
        {
            // daddu        $a0, $s3, $zero
            ctx->SetU64(4u, ctx->GetU64(19u) + ctx->GetU64(0u));
            // jal          0x003acd28
            ctx->SetU64(31u, 3692992uL);
            // daddu        $s0, $zero, $zero
            ctx->SetU64(16u, ctx->GetU64(0u) + ctx->GetU64(0u));
            sub_003ACD28(ctx, ram);
            // addiu        $v1, $zero, 0xe
            ctx->SetS32(3u, 14);
            if (ctx->GetU64(2u) == ctx->GetU64(3u))
            {
                // jal          0x003ace70
                ctx->SetU64(31u, 3693012uL);
                // daddu        $a0, $s3, $zero
                ctx->SetU64(4u, ctx->GetU64(19u) + ctx->GetU64(0u));
                sub_003ACE70(ctx, ram);
                // sltiu        $s0, $v0, 0x1
                ctx->SetU64(16u, (ctx->GetU64(2u) < 1ul) ? 1u : 0u);
            }
            if (!(ctx->GetU64(16u) == ctx->GetU64(0u)))
            {
                // lw           $a0, 0x0($s5)
                ctx->SetS32(4u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21u))));
            }
            else
            {
                // daddu        $a0, $s3, $zero
                ctx->SetU64(4u, ctx->GetU64(19u) + ctx->GetU64(0u));
                // jal          0x003acd28
                ctx->SetU64(31u, 3693036uL);
                // daddu        $s0, $zero, $zero
                ctx->SetU64(16u, ctx->GetU64(0u) + ctx->GetU64(0u));
                sub_003ACD28(ctx, ram);
                // addiu        $v1, $zero, 0xf
                ctx->SetS32(3u, 15);
                if (ctx->GetU64(2u) == ctx->GetU64(3u))
                {
                    // jal          0x003ace70
                    ctx->SetU64(31u, 3693056uL);
                    // daddu        $a0, $s3, $zero
                    ctx->SetU64(4u, ctx->GetU64(19u) + ctx->GetU64(0u));
                    sub_003ACE70(ctx, ram);
                    // sltiu        $s0, $v0, 0x1
                    ctx->SetU64(16u, (ctx->GetU64(2u) < 1ul) ? 1u : 0u);
                }
                if (!(ctx->GetU64(16u) == ctx->GetU64(0u)))
                {
                    // lw           $a0, 0x0($s5)
                    ctx->SetS32(4u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21u))));
                }
                else
                {
                    // daddu        $a0, $s3, $zero
                    ctx->SetU64(4u, ctx->GetU64(19u) + ctx->GetU64(0u));
                    // jal          0x003acd28
                    ctx->SetU64(31u, 3693080uL);
                    // daddu        $s0, $zero, $zero
                    ctx->SetU64(16u, ctx->GetU64(0u) + ctx->GetU64(0u));
                    sub_003ACD28(ctx, ram);
                    // addiu        $v1, $zero, 0x13
                    ctx->SetS32(3u, 19);
                    if (ctx->GetU64(2u) == ctx->GetU64(3u))
                    {
                        // jal          0x003ace70
                        ctx->SetU64(31u, 3693100uL);
                        // daddu        $a0, $s3, $zero
                        ctx->SetU64(4u, ctx->GetU64(19u) + ctx->GetU64(0u));
                        sub_003ACE70(ctx, ram);
                        // sltiu        $s0, $v0, 0x1
                        ctx->SetU64(16u, (ctx->GetU64(2u) < 1ul) ? 1u : 0u);
                    }
                    bool branch51 = ctx->GetU64(16u) == ctx->GetU64(0u);
                    // daddu        $v0, $zero, $zero
                    ctx->SetU64(2u, ctx->GetU64(0u) + ctx->GetU64(0u));
                    // No type matched, so the routine returns 0.
                    if (branch51)
                    {
                        goto L52;
                    }
                    // lw           $a0, 0x0($s5)
                    ctx->SetS32(4u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21u))));
                }
            }
        }
        // lhu          $a1, 0x2($a0)
        ctx->SetZ32(5u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(4u) + 2u));
        // jal          0x003a46b0
        ctx->SetU64(31u, 3693128uL);
        // addiu        $a0, $a0, 0x8
        ctx->SetS32(4u, unchecked((int)ctx->GetS32(4u) + 8));
        // Looks up a record from the word at s5, with a0 = that word + 8 and a1 = its +2 halfword.
        sub_003A46B0(ctx, ram);
        // daddu        $s2, $v0, $zero
        ctx->SetU64(18u, ctx->GetU64(2u) + ctx->GetU64(0u));
        if (ctx->GetU64(18u) == ctx->GetU64(0u))
        {
            // lw           $a0, 0x0($s5)
            ctx->SetS32(4u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21u))));
        }
        else
        {
            // lw           $v1, 0x4($s2)
            ctx->SetS32(3u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18u) + 4u)));
            // addiu        $v0, $zero, 0xe
            ctx->SetS32(2u, 14);
            // Dispatch on the record's +4 type, using signed compares. 14 skips to the block after
            // this tree. Types 1–4 and 7–11 go to L33–L41, each passing a fixed code to
            // sub_0038B5F8: 1→0, 2→1, 3→2, 4→3, 7→7, 8→11, 9→4, 10→5, 11→6. Types 200, 203, 207
            // and 217 go to L43; 201, 202, 204, 205 and 208–215 go to L45. Every other value
            // returns 0.
            bool branch52 = ctx->GetU64(3u) == ctx->GetU64(2u);
            // slti         $v0, $v1, 0xf
            ctx->SetU64(2u, ((long)ctx->GetS64(3u) < 15L) ? 1u : 0u);
            if (!branch52)
            {
                bool branch53 = ctx->GetU64(2u) == ctx->GetU64(0u);
                // addiu        $v0, $zero, 0x7
                ctx->SetS32(2u, 7);
                if (!branch53)
                {
                    bool branch54 = ctx->GetU64(3u) == ctx->GetU64(2u);
                    // slti         $v0, $v1, 0x8
                    ctx->SetU64(2u, ((long)ctx->GetS64(3u) < 8L) ? 1u : 0u);
                    if (branch54)
                    {
                        goto L36;
                    }
                    bool branch55 = ctx->GetU64(2u) == ctx->GetU64(0u);
                    // addiu        $v0, $zero, 0x2
                    ctx->SetS32(2u, 2);
                    if (!branch55)
                    {
                        bool branch56 = ctx->GetU64(3u) == ctx->GetU64(2u);
                        // slti         $v0, $v1, 0x3
                        ctx->SetU64(2u, ((long)ctx->GetS64(3u) < 3L) ? 1u : 0u);
                        if (branch56)
                        {
                            goto L34;
                        }
                        bool branch57 = ctx->GetU64(2u) == ctx->GetU64(0u);
                        // addiu        $v0, $zero, 0x1
                        ctx->SetS32(2u, 1);
                        if (!branch57)
                        {
                            bool branch58 = ctx->GetU64(3u) == ctx->GetU64(2u);
                            // daddu        $v0, $zero, $zero
                            ctx->SetU64(2u, ctx->GetU64(0u) + ctx->GetU64(0u));
                            if (branch58)
                            {
                                goto L33;
                            }
                            {
                                int always28 = 1;
                                // lq           $s0, 0xa0($sp)
                                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29u) + 160u));
                                // Types below 1 return 0. s0 is restored here, so L53 is entered
                                // past its own s0 restore.
                                if (always28 != 0) { goto L53; }
                            }
                        }
                        // addiu        $v0, $zero, 0x3
                        ctx->SetS32(2u, 3);
                        bool branch59 = ctx->GetU64(3u) == ctx->GetU64(2u);
                        // addiu        $v0, $zero, 0x4
                        ctx->SetS32(2u, 4);
                        if (branch59)
                        {
                            goto L37;
                        }
                        bool branch60 = ctx->GetU64(3u) == ctx->GetU64(2u);
                        // daddu        $v0, $zero, $zero
                        ctx->SetU64(2u, ctx->GetU64(0u) + ctx->GetU64(0u));
                        if (branch60)
                        {
                            goto L38;
                        }
                        {
                            // Types 5 and 6 return 0.
                            int always29 = 1;
                            // lq           $s0, 0xa0($sp)
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29u) + 160u));
                            if (always29 != 0) { goto L53; }
                        }
                    }
                    // addiu        $v0, $zero, 0x9
                    ctx->SetS32(2u, 9);
                    bool branch61 = ctx->GetU64(3u) == ctx->GetU64(2u);
                    // slt          $v0, $v1, $v0
                    ctx->SetU64(2u, ((long)ctx->GetS64(3u) < 9L) ? 1u : 0u);
                    if (branch61)
                    {
                        goto L40;
                    }
                    if (!(ctx->GetU64(2u) == ctx->GetU64(0u)))
                    {
                        // lw           $v0, 0x0($s1)
                        ctx->SetS32(2u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17u))));
                        // For type 8, the word at s1 is loaded here, so L39 starts at the shift
                        // instead of repeating the load.
                        goto L39;
                    }
                    // addiu        $v0, $zero, 0xa
                    ctx->SetS32(2u, 10);
                    bool branch62 = ctx->GetU64(3u) == ctx->GetU64(2u);
                    // addiu        $v0, $zero, 0xb
                    ctx->SetS32(2u, 11);
                    if (branch62)
                    {
                        goto L41;
                    }
                    bool branch63 = ctx->GetU64(3u) == ctx->GetU64(2u);
                    // daddu        $v0, $zero, $zero
                    ctx->SetU64(2u, ctx->GetU64(0u) + ctx->GetU64(0u));
                    if (branch63)
                    {
                        goto L35;
                    }
                    {
                        // Types 12 and 13 return 0.
                        int always30 = 1;
                        // lq           $s0, 0xa0($sp)
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29u) + 160u));
                        if (always30 != 0) { goto L53; }
                    }
                }
                // slti         $v0, $v1, 0xce
                ctx->SetU64(2u, ((long)ctx->GetS64(3u) < 206L) ? 1u : 0u);
                bool branch64 = ctx->GetU64(2u) == ctx->GetU64(0u);
                // slti         $v0, $v1, 0xcc
                ctx->SetU64(2u, ((long)ctx->GetS64(3u) < 204L) ? 1u : 0u);
                if (!branch64)
                {
                    bool branch65 = ctx->GetU64(2u) == ctx->GetU64(0u);
                    // slti         $v0, $v1, 0xcb
                    ctx->SetU64(2u, ((long)ctx->GetS64(3u) < 203L) ? 1u : 0u);
                    if (branch65)
                    {
                        goto L45;
                    }
                    bool branch66 = ctx->GetU64(2u) == ctx->GetU64(0u);
                    // slti         $v0, $v1, 0xc9
                    ctx->SetU64(2u, ((long)ctx->GetS64(3u) < 201L) ? 1u : 0u);
                    if (branch66)
                    {
                        goto L43;
                    }
                    bool branch67 = ctx->GetU64(2u) == ctx->GetU64(0u);
                    // addiu        $v0, $zero, 0xc8
                    ctx->SetS32(2u, 200);
                    if (branch67)
                    {
                        goto L45;
                    }
                    bool branch68 = ctx->GetU64(3u) == ctx->GetU64(2u);
                    // daddu        $v0, $zero, $zero
                    ctx->SetU64(2u, ctx->GetU64(0u) + ctx->GetU64(0u));
                    if (branch68)
                    {
                        goto L43;
                    }
                    {
                        // Types 15–199 return 0.
                        int always31 = 1;
                        // lq           $s0, 0xa0($sp)
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29u) + 160u));
                        if (always31 != 0) { goto L53; }
                    }
                }
                // slti         $v0, $v1, 0xd8
                ctx->SetU64(2u, ((long)ctx->GetS64(3u) < 216L) ? 1u : 0u);
                bool branch69 = ctx->GetU64(2u) == ctx->GetU64(0u);
                // slti         $v0, $v1, 0xd0
                ctx->SetU64(2u, ((long)ctx->GetS64(3u) < 208L) ? 1u : 0u);
                if (!branch69)
                {
                    bool branch70 = ctx->GetU64(2u) == ctx->GetU64(0u);
                    // addiu        $v0, $zero, 0xcf
                    ctx->SetS32(2u, 207);
                    if (branch70)
                    {
                        goto L45;
                    }
                    bool branch71 = ctx->GetU64(3u) == ctx->GetU64(2u);
                    // daddu        $v0, $zero, $zero
                    ctx->SetU64(2u, ctx->GetU64(0u) + ctx->GetU64(0u));
                    if (branch71)
                    {
                        goto L43;
                    }
                    {
                        // Type 206 returns 0.
                        int always32 = 1;
                        // lq           $s0, 0xa0($sp)
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29u) + 160u));
                        if (always32 != 0) { goto L53; }
                    }
                }
                // addiu        $v0, $zero, 0xd9
                ctx->SetS32(2u, 217);
                bool branch72 = ctx->GetU64(3u) == ctx->GetU64(2u);
                // daddu        $v0, $zero, $zero
                ctx->SetU64(2u, ctx->GetU64(0u) + ctx->GetU64(0u));
                if (branch72)
                {
                    goto L43;
                }
                {
                    // Type 216 and types above 217 return 0.
                    int always33 = 1;
                    // lq           $s0, 0xa0($sp)
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29u) + 160u));
                    if (always33 != 0) { goto L53; }
                }
            // L33–L41 share one shape. Each returns 0 if bit 4 of the word at s1 is clear.
            // Otherwise it passes the float from sub_003A8808 in f12, a0 = the a0 object and a
            // per-type code in a1 to sub_0038B5F8 via L42.
            L33:;
                // lw           $v0, 0x0($s1)
                ctx->SetS32(2u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17u))));
                // sra          $v0, $v0, 4
                ctx->SetS32(2u, unchecked((int)ctx->GetS32(2u) >> 4));
                // andi         $v0, $v0, 0x1
                ctx->SetU64(2u, ctx->GetU64(2u) & 1ul);
                // xori         $v0, $v0, 0x1
                ctx->SetU64(2u, ctx->GetU64(2u) ^ 1ul);
                bool branch73 = !(ctx->GetU64(2u) == ctx->GetU64(0u));
                // daddu        $v0, $zero, $zero
                ctx->SetU64(2u, ctx->GetU64(0u) + ctx->GetU64(0u));
                if (branch73)
                {
                    goto L52;
                }
                // jal          0x003a8808
                ctx->SetU64(31u, 3693428uL);
                // daddu        $a0, $s1, $zero
                ctx->SetU64(4u, ctx->GetU64(17u) + ctx->GetU64(0u));
                sub_003A8808(ctx, ram);
                // daddu        $a0, $s3, $zero
                ctx->SetU64(4u, ctx->GetU64(19u) + ctx->GetU64(0u));
                // mov.s        $f12, $f0
                ctx->SetFpuBits(12u, ctx->GetFpuBits(0u));
                {
                    int always34 = 1;
                    // daddu        $a1, $zero, $zero
                    ctx->SetU64(5u, ctx->GetU64(0u) + ctx->GetU64(0u));
                    if (always34 != 0) { goto L42; }
                }
            L34:;
                // lw           $v0, 0x0($s1)
                ctx->SetS32(2u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17u))));
                // sra          $v0, $v0, 4
                ctx->SetS32(2u, unchecked((int)ctx->GetS32(2u) >> 4));
                // andi         $v0, $v0, 0x1
                ctx->SetU64(2u, ctx->GetU64(2u) & 1ul);
                // xori         $v0, $v0, 0x1
                ctx->SetU64(2u, ctx->GetU64(2u) ^ 1ul);
                bool branch74 = !(ctx->GetU64(2u) == ctx->GetU64(0u));
                // daddu        $v0, $zero, $zero
                ctx->SetU64(2u, ctx->GetU64(0u) + ctx->GetU64(0u));
                if (branch74)
                {
                    goto L52;
                }
                // jal          0x003a8808
                ctx->SetU64(31u, 3693476uL);
                // daddu        $a0, $s1, $zero
                ctx->SetU64(4u, ctx->GetU64(17u) + ctx->GetU64(0u));
                sub_003A8808(ctx, ram);
                // daddu        $a0, $s3, $zero
                ctx->SetU64(4u, ctx->GetU64(19u) + ctx->GetU64(0u));
                // mov.s        $f12, $f0
                ctx->SetFpuBits(12u, ctx->GetFpuBits(0u));
                {
                    int always35 = 1;
                    // addiu        $a1, $zero, 0x1
                    ctx->SetS32(5u, 1);
                    if (always35 != 0) { goto L42; }
                }
            L35:;
                // lw           $v0, 0x0($s1)
                ctx->SetS32(2u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17u))));
                // sra          $v0, $v0, 4
                ctx->SetS32(2u, unchecked((int)ctx->GetS32(2u) >> 4));
                // andi         $v0, $v0, 0x1
                ctx->SetU64(2u, ctx->GetU64(2u) & 1ul);
                // xori         $v0, $v0, 0x1
                ctx->SetU64(2u, ctx->GetU64(2u) ^ 1ul);
                bool branch75 = !(ctx->GetU64(2u) == ctx->GetU64(0u));
                // daddu        $v0, $zero, $zero
                ctx->SetU64(2u, ctx->GetU64(0u) + ctx->GetU64(0u));
                if (branch75)
                {
                    goto L52;
                }
                // jal          0x003a8808
                ctx->SetU64(31u, 3693524uL);
                // daddu        $a0, $s1, $zero
                ctx->SetU64(4u, ctx->GetU64(17u) + ctx->GetU64(0u));
                sub_003A8808(ctx, ram);
                // daddu        $a0, $s3, $zero
                ctx->SetU64(4u, ctx->GetU64(19u) + ctx->GetU64(0u));
                // mov.s        $f12, $f0
                ctx->SetFpuBits(12u, ctx->GetFpuBits(0u));
                {
                    int always36 = 1;
                    // addiu        $a1, $zero, 0x6
                    ctx->SetS32(5u, 6);
                    if (always36 != 0) { goto L42; }
                }
            L36:;
                // lw           $v0, 0x0($s1)
                ctx->SetS32(2u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17u))));
                // sra          $v0, $v0, 4
                ctx->SetS32(2u, unchecked((int)ctx->GetS32(2u) >> 4));
                // andi         $v0, $v0, 0x1
                ctx->SetU64(2u, ctx->GetU64(2u) & 1ul);
                // xori         $v0, $v0, 0x1
                ctx->SetU64(2u, ctx->GetU64(2u) ^ 1ul);
                bool branch76 = !(ctx->GetU64(2u) == ctx->GetU64(0u));
                // daddu        $v0, $zero, $zero
                ctx->SetU64(2u, ctx->GetU64(0u) + ctx->GetU64(0u));
                if (branch76)
                {
                    goto L52;
                }
                // jal          0x003a8808
                ctx->SetU64(31u, 3693572uL);
                // daddu        $a0, $s1, $zero
                ctx->SetU64(4u, ctx->GetU64(17u) + ctx->GetU64(0u));
                sub_003A8808(ctx, ram);
                // daddu        $a0, $s3, $zero
                ctx->SetU64(4u, ctx->GetU64(19u) + ctx->GetU64(0u));
                // mov.s        $f12, $f0
                ctx->SetFpuBits(12u, ctx->GetFpuBits(0u));
                {
                    int always37 = 1;
                    // addiu        $a1, $zero, 0x7
                    ctx->SetS32(5u, 7);
                    if (always37 != 0) { goto L42; }
                }
            L37:;
                // lw           $v0, 0x0($s1)
                ctx->SetS32(2u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17u))));
                // sra          $v0, $v0, 4
                ctx->SetS32(2u, unchecked((int)ctx->GetS32(2u) >> 4));
                // andi         $v0, $v0, 0x1
                ctx->SetU64(2u, ctx->GetU64(2u) & 1ul);
                // xori         $v0, $v0, 0x1
                ctx->SetU64(2u, ctx->GetU64(2u) ^ 1ul);
                bool branch77 = !(ctx->GetU64(2u) == ctx->GetU64(0u));
                // daddu        $v0, $zero, $zero
                ctx->SetU64(2u, ctx->GetU64(0u) + ctx->GetU64(0u));
                if (branch77)
                {
                    goto L52;
                }
                // jal          0x003a8808
                ctx->SetU64(31u, 3693620uL);
                // daddu        $a0, $s1, $zero
                ctx->SetU64(4u, ctx->GetU64(17u) + ctx->GetU64(0u));
                sub_003A8808(ctx, ram);
                // daddu        $a0, $s3, $zero
                ctx->SetU64(4u, ctx->GetU64(19u) + ctx->GetU64(0u));
                // mov.s        $f12, $f0
                ctx->SetFpuBits(12u, ctx->GetFpuBits(0u));
                {
                    int always38 = 1;
                    // addiu        $a1, $zero, 0x2
                    ctx->SetS32(5u, 2);
                    if (always38 != 0) { goto L42; }
                }
            L38:;
                // lw           $v0, 0x0($s1)
                ctx->SetS32(2u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17u))));
                // sra          $v0, $v0, 4
                ctx->SetS32(2u, unchecked((int)ctx->GetS32(2u) >> 4));
                // andi         $v0, $v0, 0x1
                ctx->SetU64(2u, ctx->GetU64(2u) & 1ul);
                // xori         $v0, $v0, 0x1
                ctx->SetU64(2u, ctx->GetU64(2u) ^ 1ul);
                bool branch78 = !(ctx->GetU64(2u) == ctx->GetU64(0u));
                // daddu        $v0, $zero, $zero
                ctx->SetU64(2u, ctx->GetU64(0u) + ctx->GetU64(0u));
                if (branch78)
                {
                    goto L52;
                }
                // jal          0x003a8808
                ctx->SetU64(31u, 3693668uL);
                // daddu        $a0, $s1, $zero
                ctx->SetU64(4u, ctx->GetU64(17u) + ctx->GetU64(0u));
                sub_003A8808(ctx, ram);
                // daddu        $a0, $s3, $zero
                ctx->SetU64(4u, ctx->GetU64(19u) + ctx->GetU64(0u));
                // mov.s        $f12, $f0
                ctx->SetFpuBits(12u, ctx->GetFpuBits(0u));
                {
                    int always39 = 1;
                    // addiu        $a1, $zero, 0x3
                    ctx->SetS32(5u, 3);
                    if (always39 != 0) { goto L42; }
                }
            L39:;
                // sra          $v0, $v0, 4
                ctx->SetS32(2u, unchecked((int)ctx->GetS32(2u) >> 4));
                // andi         $v0, $v0, 0x1
                ctx->SetU64(2u, ctx->GetU64(2u) & 1ul);
                // xori         $v0, $v0, 0x1
                ctx->SetU64(2u, ctx->GetU64(2u) ^ 1ul);
                bool branch79 = !(ctx->GetU64(2u) == ctx->GetU64(0u));
                // daddu        $v0, $zero, $zero
                ctx->SetU64(2u, ctx->GetU64(0u) + ctx->GetU64(0u));
                if (branch79)
                {
                    goto L52;
                }
                // jal          0x003a8808
                ctx->SetU64(31u, 3693712uL);
                // daddu        $a0, $s1, $zero
                ctx->SetU64(4u, ctx->GetU64(17u) + ctx->GetU64(0u));
                sub_003A8808(ctx, ram);
                // daddu        $a0, $s3, $zero
                ctx->SetU64(4u, ctx->GetU64(19u) + ctx->GetU64(0u));
                // mov.s        $f12, $f0
                ctx->SetFpuBits(12u, ctx->GetFpuBits(0u));
                {
                    int always40 = 1;
                    // addiu        $a1, $zero, 0xb
                    ctx->SetS32(5u, 11);
                    if (always40 != 0) { goto L42; }
                }
            }
            // lw           $v1, 0x48($s3)
            ctx->SetS32(3u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19u) + 72u)));
            // addiu        $s0, $s3, 0xc
            ctx->SetS32(16u, unchecked((int)ctx->GetS32(19u) + 12));
            // daddu        $a1, $s0, $zero
            ctx->SetU64(5u, ctx->GetU64(16u) + ctx->GetU64(0u));
            // lw           $v0, 0x4c($v1)
            ctx->SetS32(2u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3u) + 76u)));
            // jal          0x003a28b0
            ctx->SetU64(31u, 3693752uL);
            // lw           $a0, 0xc($v0)
            ctx->SetS32(4u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2u) + 12u)));
            // Type 14. a0 comes from the object's +0x48 link, then that link's +0x4c word, then
            // its +0xc word, with none of them tested for zero. sub_003A28B0, sub_003A8AC8 (with
            // a0 = s1) and sub_003A26B0 all get a1 = the a0 object + 0xc. The last call also gets
            // a2 = the a0 object.
            sub_003A28B0(ctx, ram);
            // daddu        $a0, $s1, $zero
            ctx->SetU64(4u, ctx->GetU64(17u) + ctx->GetU64(0u));
            // jal          0x003a8ac8
            ctx->SetU64(31u, 3693764uL);
            // daddu        $a1, $s0, $zero
            ctx->SetU64(5u, ctx->GetU64(16u) + ctx->GetU64(0u));
            sub_003A8AC8(ctx, ram);
            // lw           $v1, 0x48($s3)
            ctx->SetS32(3u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19u) + 72u)));
            // daddu        $a1, $s0, $zero
            ctx->SetU64(5u, ctx->GetU64(16u) + ctx->GetU64(0u));
            // daddu        $a2, $s3, $zero
            ctx->SetU64(6u, ctx->GetU64(19u) + ctx->GetU64(0u));
            // lw           $v0, 0x4c($v1)
            ctx->SetS32(2u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3u) + 76u)));
            // jal          0x003a26b0
            ctx->SetU64(31u, 3693788uL);
            // lw           $a0, 0xc($v0)
            ctx->SetS32(4u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2u) + 12u)));
            sub_003A26B0(ctx, ram);
            {
                int always41 = 1;
                // addiu        $v0, $zero, 0x1
                ctx->SetS32(2u, 1);
                if (always41 != 0) { goto L52; }
            }
        L40:;
            // lw           $v0, 0x0($s1)
            ctx->SetS32(2u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17u))));
            // sra          $v0, $v0, 4
            ctx->SetS32(2u, unchecked((int)ctx->GetS32(2u) >> 4));
            // andi         $v0, $v0, 0x1
            ctx->SetU64(2u, ctx->GetU64(2u) & 1ul);
            // xori         $v0, $v0, 0x1
            ctx->SetU64(2u, ctx->GetU64(2u) ^ 1ul);
            bool branch80 = !(ctx->GetU64(2u) == ctx->GetU64(0u));
            // daddu        $v0, $zero, $zero
            ctx->SetU64(2u, ctx->GetU64(0u) + ctx->GetU64(0u));
            if (branch80)
            {
                goto L52;
            }
            // jal          0x003a8808
            ctx->SetU64(31u, 3693828uL);
            // daddu        $a0, $s1, $zero
            ctx->SetU64(4u, ctx->GetU64(17u) + ctx->GetU64(0u));
            sub_003A8808(ctx, ram);
            // daddu        $a0, $s3, $zero
            ctx->SetU64(4u, ctx->GetU64(19u) + ctx->GetU64(0u));
            // mov.s        $f12, $f0
            ctx->SetFpuBits(12u, ctx->GetFpuBits(0u));
            {
                int always42 = 1;
                // addiu        $a1, $zero, 0x4
                ctx->SetS32(5u, 4);
                if (always42 != 0) { goto L42; }
            }
        L41:;
            // lw           $v0, 0x0($s1)
            ctx->SetS32(2u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17u))));
            // sra          $v0, $v0, 4
            ctx->SetS32(2u, unchecked((int)ctx->GetS32(2u) >> 4));
            // andi         $v0, $v0, 0x1
            ctx->SetU64(2u, ctx->GetU64(2u) & 1ul);
            // xori         $v0, $v0, 0x1
            ctx->SetU64(2u, ctx->GetU64(2u) ^ 1ul);
            bool branch81 = !(ctx->GetU64(2u) == ctx->GetU64(0u));
            // daddu        $v0, $zero, $zero
            ctx->SetU64(2u, ctx->GetU64(0u) + ctx->GetU64(0u));
            if (branch81)
            {
                goto L52;
            }
            // jal          0x003a8808
            ctx->SetU64(31u, 3693876uL);
            // daddu        $a0, $s1, $zero
            ctx->SetU64(4u, ctx->GetU64(17u) + ctx->GetU64(0u));
            sub_003A8808(ctx, ram);
            // daddu        $a0, $s3, $zero
            ctx->SetU64(4u, ctx->GetU64(19u) + ctx->GetU64(0u));
            // mov.s        $f12, $f0
            ctx->SetFpuBits(12u, ctx->GetFpuBits(0u));
            // addiu        $a1, $zero, 0x5
            ctx->SetS32(5u, 5);
        // a2 = 1 for every path into this block; it is set after the jump line and is in place
        // before the call.
        L42:;
            // jal          0x0038b5f8
            ctx->SetU64(31u, 3693896uL);
            // addiu        $a2, $zero, 0x1
            ctx->SetS32(6u, 1);
            sub_0038B5F8(ctx, ram);
            {
                int always43 = 1;
                // addiu        $v0, $zero, 0x1
                ctx->SetS32(2u, 1);
                if (always43 != 0) { goto L52; }
            }
        // Handles types 200, 203, 207 and 217. It returns 0 when the object has type 15 and
        // sub_003ACE70 returns zero. Otherwise s0 comes from a word table indexed by type − 200:
        // 203 gives offset 12, and 217 gives offset 68.
        L43:;
            // daddu        $a0, $s3, $zero
            ctx->SetU64(4u, ctx->GetU64(19u) + ctx->GetU64(0u));
            // jal          0x003acd28
            ctx->SetU64(31u, 3693916uL);
            // daddu        $s0, $zero, $zero
            ctx->SetU64(16u, ctx->GetU64(0u) + ctx->GetU64(0u));
            sub_003ACD28(ctx, ram);
            // addiu        $v1, $zero, 0xf
            ctx->SetS32(3u, 15);
            if (ctx->GetU64(2u) == ctx->GetU64(3u))
            {
                // jal          0x003ace70
                ctx->SetU64(31u, 3693936uL);
                // daddu        $a0, $s3, $zero
                ctx->SetU64(4u, ctx->GetU64(19u) + ctx->GetU64(0u));
                sub_003ACE70(ctx, ram);
                // sltiu        $s0, $v0, 0x1
                ctx->SetU64(16u, (ctx->GetU64(2u) < 1ul) ? 1u : 0u);
            }
            bool branch82 = !(ctx->GetU64(16u) == ctx->GetU64(0u));
            // daddu        $v0, $zero, $zero
            ctx->SetU64(2u, ctx->GetU64(0u) + ctx->GetU64(0u));
            if (branch82)
            {
                goto L52;
            }
            // lw           $v1, 0x4($s2)
            ctx->SetS32(3u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18u) + 4u)));
            // lui          $v0, 0x4e00
            ctx->SetS32(2u, 5111808);
            // lw           $a1, 0x8($s3)
            ctx->SetS32(5u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19u) + 8u)));
            // addiu        $v0, $v0, 0x2800
            ctx->SetS32(2u, unchecked((int)ctx->GetS32(2u) + 10240));
            // addiu        $v1, $v1, -0xc8
            ctx->SetS32(3u, unchecked((int)ctx->GetS32(3u) + -200));
            // sll          $v1, $v1, 2
            ctx->SetS32(3u, unchecked((int)ctx->GetU32(3u) << 2));
            // lh           $a0, 0x20($a1)
            ctx->SetS32(4u, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5u) + 32u)));
            // addu         $v1, $v1, $v0
            ctx->SetS32(3u, unchecked((int)ctx->GetS32(3u) + ctx->GetS32(2u)));
            // lw           $v0, 0x24($a1)
            ctx->SetS32(2u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5u) + 36u)));
            // addu         $a0, $s3, $a0
            ctx->SetS32(4u, unchecked((int)ctx->GetS32(19u) + ctx->GetS32(4u)));
            // Calls through the table at +8 of the object. The signed halfword at +0x20 is added
            // to the object address to form a0, and the word at +0x24 is the target. The load of
            // s0 from the type table runs before the call.
            uint callee1 = ctx->GetU32(2u);
            // jalr         $v0
            ctx->SetU64(31u, 3693996uL);
            // lw           $s0, 0x0($v1)
            ctx->SetS32(16u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3u))));
            RuntimeDispatcher.CallIndirect(callee1, ctx, ram);
            // daddu        $a0, $v0, $zero
            ctx->SetU64(4u, ctx->GetU64(2u) + ctx->GetU64(0u));
            // daddu        $a1, $s5, $zero
            ctx->SetU64(5u, ctx->GetU64(21u) + ctx->GetU64(0u));
            // jal          0x003a26b0
            ctx->SetU64(31u, 3694012uL);
            // daddu        $a2, $s1, $zero
            ctx->SetU64(6u, ctx->GetU64(17u) + ctx->GetU64(0u));
            // sub_003A26B0 gets the indirect call's result in a0, s5 in a1 and s1 in a2.
            sub_003A26B0(ctx, ram);
            bool branch83 = ctx->GetU64(17u) == ctx->GetU64(0u);
            // daddu        $a0, $s3, $zero
            ctx->SetU64(4u, ctx->GetU64(19u) + ctx->GetU64(0u));
            // A zero s1 counts as bit 4 clear; the word at s1 is read only when s1 is nonzero. Bit
            // 4 set selects sub_0038C748 and clear selects sub_0038C788. Both get a0 = the a0
            // object and a1 = the table value in s0.
            if (!branch83)
            {
                // lw           $v0, 0x0($s1)
                ctx->SetS32(2u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17u))));
                // sra          $v0, $v0, 4
                ctx->SetS32(2u, unchecked((int)ctx->GetS32(2u) >> 4));
                // andi         $v0, $v0, 0x1
                ctx->SetU64(2u, ctx->GetU64(2u) & 1ul);
                // xori         $v0, $v0, 0x1
                ctx->SetU64(2u, ctx->GetU64(2u) ^ 1ul);
                if (ctx->GetU64(2u) == ctx->GetU64(0u))
                {
                    goto L44;
                }
            }
            // jal          0x0038c788
            ctx->SetU64(31u, 3694052uL);
            // daddu        $a1, $s0, $zero
            ctx->SetU64(5u, ctx->GetU64(16u) + ctx->GetU64(0u));
            sub_0038C788(ctx, ram);
            {
                int always44 = 1;
                // addiu        $v0, $zero, 0x1
                ctx->SetS32(2u, 1);
                if (always44 != 0) { goto L52; }
            }
        L44:;
            // jal          0x0038c748
            ctx->SetU64(31u, 3694068uL);
            // daddu        $a1, $s0, $zero
            ctx->SetU64(5u, ctx->GetU64(16u) + ctx->GetU64(0u));
            sub_0038C748(ctx, ram);
            {
                int always45 = 1;
                // addiu        $v0, $zero, 0x1
                ctx->SetS32(2u, 1);
                if (always45 != 0) { goto L52; }
            }
        // Handles types 201, 202, 204, 205 and 208–215. It applies the same type-15 guard as L43,
        // then the same table lookup and indirect call at L47.
        L45:;
            // daddu        $a0, $s3, $zero
            ctx->SetU64(4u, ctx->GetU64(19u) + ctx->GetU64(0u));
            // jal          0x003acd28
            ctx->SetU64(31u, 3694088uL);
            // daddu        $s0, $zero, $zero
            ctx->SetU64(16u, ctx->GetU64(0u) + ctx->GetU64(0u));
            sub_003ACD28(ctx, ram);
            // addiu        $v1, $zero, 0xf
            ctx->SetS32(3u, 15);
            if (ctx->GetU64(2u) == ctx->GetU64(3u))
            {
                // jal          0x003ace70
                ctx->SetU64(31u, 3694108uL);
                // daddu        $a0, $s3, $zero
                ctx->SetU64(4u, ctx->GetU64(19u) + ctx->GetU64(0u));
                sub_003ACE70(ctx, ram);
                // sltiu        $s0, $v0, 0x1
                ctx->SetU64(16u, (ctx->GetU64(2u) < 1ul) ? 1u : 0u);
            }
            bool branch84 = ctx->GetU64(16u) == ctx->GetU64(0u);
            // daddu        $v0, $zero, $zero
            ctx->SetU64(2u, ctx->GetU64(0u) + ctx->GetU64(0u));
            if (branch84)
            {
                goto L47;
            }
            {
                int always46 = 1;
                // lq           $s0, 0xa0($sp)
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29u) + 160u));
                if (always46 != 0) { goto L53; }
            }
        L46:;
            {
                int always47 = 1;
                // addiu        $v0, $zero, 0x1
                ctx->SetS32(2u, 1);
                if (always47 != 0) { goto L48; }
            }
        L47:;
            // lw           $v1, 0x4($s2)
            ctx->SetS32(3u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18u) + 4u)));
            // lui          $v0, 0x4e00
            ctx->SetS32(2u, 5111808);
            // lw           $a1, 0x8($s3)
            ctx->SetS32(5u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19u) + 8u)));
            // addiu        $v0, $v0, 0x2800
            ctx->SetS32(2u, unchecked((int)ctx->GetS32(2u) + 10240));
            // addiu        $v1, $v1, -0xc8
            ctx->SetS32(3u, unchecked((int)ctx->GetS32(3u) + -200));
            // sll          $v1, $v1, 2
            ctx->SetS32(3u, unchecked((int)ctx->GetU32(3u) << 2));
            // lh           $a0, 0x20($a1)
            ctx->SetS32(4u, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5u) + 32u)));
            // addu         $v1, $v1, $v0
            ctx->SetS32(3u, unchecked((int)ctx->GetS32(3u) + ctx->GetS32(2u)));
            // lw           $v0, 0x24($a1)
            ctx->SetS32(2u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5u) + 36u)));
            // addu         $a0, $s3, $a0
            ctx->SetS32(4u, unchecked((int)ctx->GetS32(19u) + ctx->GetS32(4u)));
            uint callee2 = ctx->GetU32(2u);
            // jalr         $v0
            ctx->SetU64(31u, 3694184uL);
            // lw           $s0, 0x0($v1)
            ctx->SetS32(16u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3u))));
            RuntimeDispatcher.CallIndirect(callee2, ctx, ram);
            // daddu        $a0, $v0, $zero
            ctx->SetU64(4u, ctx->GetU64(2u) + ctx->GetU64(0u));
            // daddu        $a1, $s5, $zero
            ctx->SetU64(5u, ctx->GetU64(21u) + ctx->GetU64(0u));
            // jal          0x003a26b0
            ctx->SetU64(31u, 3694200uL);
            // daddu        $a2, $s1, $zero
            ctx->SetU64(6u, ctx->GetU64(17u) + ctx->GetU64(0u));
            sub_003A26B0(ctx, ram);
            bool branch85 = ctx->GetU64(17u) == ctx->GetU64(0u);
            // daddu        $a1, $s0, $zero
            ctx->SetU64(5u, ctx->GetU64(16u) + ctx->GetU64(0u));
            // Bit 4 set at s1 goes to L50 for the insert path. Otherwise sub_0038C788 runs,
            // followed by the removal path.
            if (!branch85)
            {
                // lw           $v0, 0x0($s1)
                ctx->SetS32(2u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17u))));
                // sra          $v0, $v0, 4
                ctx->SetS32(2u, unchecked((int)ctx->GetS32(2u) >> 4));
                // andi         $v0, $v0, 0x1
                ctx->SetU64(2u, ctx->GetU64(2u) & 1ul);
                // xori         $v0, $v0, 0x1
                ctx->SetU64(2u, ctx->GetU64(2u) ^ 1ul);
                if (ctx->GetU64(2u) == ctx->GetU64(0u))
                {
                    goto L50;
                }
            }
            // jal          0x0038c788
            ctx->SetU64(31u, 3694240uL);
            // daddu        $a0, $s3, $zero
            ctx->SetU64(4u, ctx->GetU64(19u) + ctx->GetU64(0u));
            sub_0038C788(ctx, ram);
            // daddu        $s0, $zero, $zero
            ctx->SetU64(16u, ctx->GetU64(0u) + ctx->GetU64(0u));
            // jal          0x003acd28
            ctx->SetU64(31u, 3694252uL);
            // daddu        $a0, $s3, $zero
            ctx->SetU64(4u, ctx->GetU64(19u) + ctx->GetU64(0u));
            sub_003ACD28(ctx, ram);
            // addiu        $v1, $zero, 0xd
            ctx->SetS32(3u, 13);
            if (ctx->GetU64(2u) == ctx->GetU64(3u))
            {
                // jal          0x003ace70
                ctx->SetU64(31u, 3694272uL);
                // daddu        $a0, $s3, $zero
                ctx->SetU64(4u, ctx->GetU64(19u) + ctx->GetU64(0u));
                sub_003ACE70(ctx, ram);
                // sltiu        $s0, $v0, 0x1
                ctx->SetU64(16u, (ctx->GetU64(2u) < 1ul) ? 1u : 0u);
            }
            // After sub_0038C788, only an object of type 13 with sub_003ACE70 returning zero goes
            // on to the list removal. L50 accepts types 13 and 18. Other types return 1.
            bool branch86 = ctx->GetU64(16u) == ctx->GetU64(0u);
            // lui          $a1, 0x2
            ctx->SetS32(5u, 131072);
            if (branch86)
            {
                goto L17;
            }
            // daddu        $a0, $s3, $zero
            ctx->SetU64(4u, ctx->GetU64(19u) + ctx->GetU64(0u));
            // jal          0x0038c7d0
            ctx->SetU64(31u, 3694296uL);
            // ori          $a1, $a1, 0x00c0
            ctx->SetU64(5u, ctx->GetU64(5u) | 192ul);
            // a1 = 0x20000 | 0xC0 = 0x200C0, and the OR runs before the call. A nonzero result
            // returns 1 without touching the list.
            sub_0038C7D0(ctx, ram);
            bool branch87 = !(ctx->GetU64(2u) == ctx->GetU64(0u));
            // addiu        $v0, $zero, 0x1
            ctx->SetS32(2u, 1);
            if (branch87)
            {
                goto L52;
            }
            // lui          $v0, 0x5300
            ctx->SetS32(2u, 5439488);
            // lw           $v1, -0x66c8($v0)
            ctx->SetS32(3u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2u) + 4294940984u)));
            // daddu        $a2, $v0, $zero
            ctx->SetU64(6u, ctx->GetU64(2u) + ctx->GetU64(0u));
            // addiu        $v0, $v1, 0x20
            ctx->SetS32(2u, unchecked((int)ctx->GetS32(3u) + 32));
            // lhu          $a1, 0x2($v0)
            ctx->SetZ32(5u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(2u) + 2u));
            bool branch88 = ctx->GetU64(5u) == ctx->GetU64(0u);
            // daddu        $a0, $zero, $zero
            ctx->SetU64(4u, ctx->GetU64(0u) + ctx->GetU64(0u));
            // Linear search of the list at the global + 0x20, where +2 is the slot count and +4
            // the slot array. Finding the a0 object jumps to L46 with v0 = 1. A zero slot count or
            // no match leaves v0 = 0.
            if (!branch88)
            {
                // lw           $v1, 0x4($v0)
                ctx->SetS32(3u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2u) + 4u)));
                bool loopMore1;
                do
                {
                    // lw           $v0, 0x0($v1)
                    ctx->SetS32(2u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3u))));
                    bool branch89 = ctx->GetU64(2u) == ctx->GetU64(19u);
                    // addiu        $a0, $a0, 0x1
                    ctx->SetS32(4u, unchecked((int)ctx->GetS32(4u) + 1));
                    if (branch89)
                    {
                        goto L46;
                    }
                    // slt          $v0, $a0, $a1
                    ctx->SetU64(2u, ((long)ctx->GetS64(4u) < (long)ctx->GetS64(5u)) ? 1u : 0u);
                    loopMore1 = !(ctx->GetU64(2u) == ctx->GetU64(0u));
                    // addiu        $v1, $v1, 0x4
                    ctx->SetS32(3u, unchecked((int)ctx->GetS32(3u) + 4));
                } while (loopMore1);
            }
            // daddu        $v0, $zero, $zero
            ctx->SetU64(2u, ctx->GetU64(0u) + ctx->GetU64(0u));
        // When the object is not in the list, this returns 1. When it is, the list is searched
        // again to get its index in s0. Each guard returns 1: live count zero, slot count zero, or
        // no match.
        L48:;
            bool branch90 = ctx->GetU64(2u) == ctx->GetU64(0u);
            // lw           $v1, -0x66c8($a2)
            ctx->SetS32(3u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6u) + 4294940984u)));
            if (branch90)
            {
                goto L17;
            }
            // lhu          $v0, 0x20($v1)
            ctx->SetZ32(2u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3u) + 32u));
            bool branch91 = ctx->GetU64(2u) == ctx->GetU64(0u);
            // addiu        $s1, $v1, 0x20
            ctx->SetS32(17u, unchecked((int)ctx->GetS32(3u) + 32));
            if (branch91)
            {
                goto L17;
            }
            // lhu          $v0, 0x2($s1)
            ctx->SetZ32(2u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(17u) + 2u));
            // daddu        $s0, $zero, $zero
            ctx->SetU64(16u, ctx->GetU64(0u) + ctx->GetU64(0u));
            bool branch92 = ctx->GetU64(2u) == ctx->GetU64(0u);
            // daddu        $a1, $v0, $zero
            ctx->SetU64(5u, ctx->GetU64(2u) + ctx->GetU64(0u));
            if (branch92)
            {
                goto L17;
            }
            // lw           $v1, 0x4($s1)
            ctx->SetS32(3u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17u) + 4u)));
            // lw           $v0, 0x0($v1)
            ctx->SetS32(2u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3u))));
            bool branch93 = ctx->GetU64(2u) == ctx->GetU64(19u);
            // slt          $v0, $s0, $a1
            ctx->SetU64(2u, ((long)ctx->GetS64(16u) < (long)ctx->GetS64(5u)) ? 1u : 0u);
            if (!branch93)
            {
                // daddu        $a0, $a1, $zero
                ctx->SetU64(4u, ctx->GetU64(5u) + ctx->GetU64(0u));
                // addiu        $s0, $s0, 0x1
                ctx->SetS32(16u, unchecked((int)ctx->GetS32(16u) + 1));
                // Resumes from index 1 after slot 0 was checked above, and stops at the slot
                // count. Example: 4 slots with a match at index 2 gives s0 = 2, then byte offset
                // 8.
                while (true)
                {
                    // slt          $v0, $s0, $a0
                    ctx->SetU64(2u, ((long)ctx->GetS64(16u) < (long)ctx->GetS64(4u)) ? 1u : 0u);
                    bool branch94 = ctx->GetU64(2u) == ctx->GetU64(0u);
                    // addiu        $v1, $v1, 0x4
                    ctx->SetS32(3u, unchecked((int)ctx->GetS32(3u) + 4));
                    if (branch94)
                    {
                        goto L17;
                    }
                    // lw           $v0, 0x0($v1)
                    ctx->SetS32(2u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3u))));
                    if (ctx->GetU64(2u) == ctx->GetU64(19u))
                    {
                        break;
                    }
                    // addiu        $s0, $s0, 0x1
                    ctx->SetS32(16u, unchecked((int)ctx->GetS32(16u) + 1));
                }
                // slt          $v0, $s0, $a1
                ctx->SetU64(2u, ((long)ctx->GetS64(16u) < (long)ctx->GetS64(5u)) ? 1u : 0u);
            }
            bool branch95 = ctx->GetU64(2u) == ctx->GetU64(0u);
            // sll          $s0, $s0, 2
            ctx->SetS32(16u, unchecked((int)ctx->GetU32(16u) << 2));
            // Removal path. The live count at +0 drops by one, and the entry's object is called
            // through its table at +8: the adjust is at +0x10 and the target at +0x14, with fixed
            // a1 and a2 and a3 = 77. The slot is then zeroed, not compacted, so +2 stays the scan
            // bound while +0 counts only the filled slots.
            if (branch95)
            {
                goto L17;
            }
            // lhu          $v0, 0x0($s1)
            ctx->SetZ32(2u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(17u)));
            // lw           $v1, 0x4($s1)
            ctx->SetS32(3u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17u) + 4u)));
            // lui          $a1, 0x4e00
            ctx->SetS32(5u, 5111808);
            // addiu        $v0, $v0, -0x1
            ctx->SetS32(2u, unchecked((int)ctx->GetS32(2u) + -1));
            // lui          $a2, 0x4e00
            ctx->SetS32(6u, 5111808);
            // sh           $v0, 0x0($s1)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(17u), unchecked((ushort)ctx->GetU32(2u)));
            // addu         $v1, $s0, $v1
            ctx->SetS32(3u, unchecked((int)ctx->GetS32(16u) + ctx->GetS32(3u)));
            // addiu        $a1, $a1, 0x22f8
            ctx->SetS32(5u, unchecked((int)ctx->GetS32(5u) + 8952));
            // addiu        $a2, $a2, 0x2328
            ctx->SetS32(6u, unchecked((int)ctx->GetS32(6u) + 9000));
            // lw           $t0, 0x0($v1)
            ctx->SetS32(8u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3u))));
            // addiu        $a3, $zero, 0x4d
            ctx->SetS32(7u, 77);
            // lw           $v0, 0x8($t0)
            ctx->SetS32(2u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8u) + 8u)));
            // lh           $a0, 0x10($v0)
            ctx->SetS32(4u, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2u) + 16u)));
            // lw           $v1, 0x14($v0)
            ctx->SetS32(3u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2u) + 20u)));
            uint callee3 = ctx->GetU32(3u);
            // jalr         $v1
            ctx->SetU64(31u, 3694524uL);
            // addu         $a0, $t0, $a0
            ctx->SetS32(4u, unchecked((int)ctx->GetS32(8u) + ctx->GetS32(4u)));
            RuntimeDispatcher.CallIndirect(callee3, ctx, ram);
            // lw           $v0, 0x4($s1)
            ctx->SetS32(2u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17u) + 4u)));
            // addu         $s0, $s0, $v0
            ctx->SetS32(16u, unchecked((int)ctx->GetS32(16u) + ctx->GetS32(2u)));
            {
                // The slot address is rebuilt from +4 after the call, not reused from before it.
                int always48 = 1;
                // sw           $zero, 0x0($s0)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16u), ctx->GetU32(0u));
                if (always48 != 0) { goto L17; }
            }
        L49:;
            {
                int always49 = 1;
                // addiu        $v0, $zero, 0x1
                ctx->SetS32(2u, 1);
                if (always49 != 0) { goto L51; }
            }
        // Insert path. After sub_0038C748, an object of type 13 or 18 with sub_003ACE70 returning
        // zero is added to the list unless it is already present. Other types return 1.
        L50:;
            // jal          0x0038c748
            ctx->SetU64(31u, 3694556uL);
            // daddu        $a0, $s3, $zero
            ctx->SetU64(4u, ctx->GetU64(19u) + ctx->GetU64(0u));
            sub_0038C748(ctx, ram);
            // daddu        $s0, $zero, $zero
            ctx->SetU64(16u, ctx->GetU64(0u) + ctx->GetU64(0u));
            // jal          0x003acd28
            ctx->SetU64(31u, 3694568uL);
            // daddu        $a0, $s3, $zero
            ctx->SetU64(4u, ctx->GetU64(19u) + ctx->GetU64(0u));
            sub_003ACD28(ctx, ram);
            // addiu        $v1, $zero, 0xd
            ctx->SetS32(3u, 13);
            if (ctx->GetU64(2u) == ctx->GetU64(3u))
            {
                // jal          0x003ace70
                ctx->SetU64(31u, 3694588uL);
                // daddu        $a0, $s3, $zero
                ctx->SetU64(4u, ctx->GetU64(19u) + ctx->GetU64(0u));
                sub_003ACE70(ctx, ram);
                // sltiu        $s0, $v0, 0x1
                ctx->SetU64(16u, (ctx->GetU64(2u) < 1ul) ? 1u : 0u);
            }
            bool branch96 = !(ctx->GetU64(16u) == ctx->GetU64(0u));
            // lui          $v0, 0x5300
            ctx->SetS32(2u, 5439488);
            if (!branch96)
            {
                // daddu        $a0, $s3, $zero
                ctx->SetU64(4u, ctx->GetU64(19u) + ctx->GetU64(0u));
                // jal          0x003acd28
                ctx->SetU64(31u, 3694612uL);
                // daddu        $s0, $zero, $zero
                ctx->SetU64(16u, ctx->GetU64(0u) + ctx->GetU64(0u));
                sub_003ACD28(ctx, ram);
                // addiu        $v1, $zero, 0x12
                ctx->SetS32(3u, 18);
                if (ctx->GetU64(2u) == ctx->GetU64(3u))
                {
                    // jal          0x003ace70
                    ctx->SetU64(31u, 3694632uL);
                    // daddu        $a0, $s3, $zero
                    ctx->SetU64(4u, ctx->GetU64(19u) + ctx->GetU64(0u));
                    sub_003ACE70(ctx, ram);
                    // sltiu        $s0, $v0, 0x1
                    ctx->SetU64(16u, (ctx->GetU64(2u) < 1ul) ? 1u : 0u);
                }
                bool branch97 = ctx->GetU64(16u) == ctx->GetU64(0u);
                // lui          $v0, 0x5300
                ctx->SetS32(2u, 5439488);
                if (branch97)
                {
                    goto L17;
                }
            }
            // lw           $v1, -0x66c8($v0)
            ctx->SetS32(3u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2u) + 4294940984u)));
            // daddu        $a2, $v0, $zero
            ctx->SetU64(6u, ctx->GetU64(2u) + ctx->GetU64(0u));
            // addiu        $v0, $v1, 0x20
            ctx->SetS32(2u, unchecked((int)ctx->GetS32(3u) + 32));
            // lhu          $a1, 0x2($v0)
            ctx->SetZ32(5u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(2u) + 2u));
            bool branch98 = ctx->GetU64(5u) == ctx->GetU64(0u);
            // daddu        $a0, $zero, $zero
            ctx->SetU64(4u, ctx->GetU64(0u) + ctx->GetU64(0u));
            // A match goes to L49 and returns 1 without inserting, so this path never adds the
            // object twice.
            if (!branch98)
            {
                // lw           $v1, 0x4($v0)
                ctx->SetS32(3u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2u) + 4u)));
                bool loopMore2;
                do
                {
                    // lw           $v0, 0x0($v1)
                    ctx->SetS32(2u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3u))));
                    bool branch99 = ctx->GetU64(2u) == ctx->GetU64(19u);
                    // addiu        $a0, $a0, 0x1
                    ctx->SetS32(4u, unchecked((int)ctx->GetS32(4u) + 1));
                    if (branch99)
                    {
                        goto L49;
                    }
                    // slt          $v0, $a0, $a1
                    ctx->SetU64(2u, ((long)ctx->GetS64(4u) < (long)ctx->GetS64(5u)) ? 1u : 0u);
                    loopMore2 = !(ctx->GetU64(2u) == ctx->GetU64(0u));
                    // addiu        $v1, $v1, 0x4
                    ctx->SetS32(3u, unchecked((int)ctx->GetS32(3u) + 4));
                } while (loopMore2);
            }
            // daddu        $v0, $zero, $zero
            ctx->SetU64(2u, ctx->GetU64(0u) + ctx->GetU64(0u));
        // To insert, the live count at +0x20 is raised first, and the probe starts at the slot
        // with that index. Example: 2 live entries make the count 3, and the probe starts at slot
        // 3.
        L51:;
            bool branch100 = !(ctx->GetU64(2u) == ctx->GetU64(0u));
            // addiu        $v0, $zero, 0x1
            ctx->SetS32(2u, 1);
            if (branch100)
            {
                goto L52;
            }
            // lw           $v1, -0x66c8($a2)
            ctx->SetS32(3u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6u) + 4294940984u)));
            // lhu          $v0, 0x20($v1)
            ctx->SetZ32(2u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3u) + 32u));
            // addiu        $a1, $v1, 0x20
            ctx->SetS32(5u, unchecked((int)ctx->GetS32(3u) + 32));
            // addiu        $v0, $v0, 0x1
            ctx->SetS32(2u, unchecked((int)ctx->GetS32(2u) + 1));
            // sh           $v0, 0x20($v1)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3u) + 32u, unchecked((ushort)ctx->GetU32(2u)));
            // lw           $a2, 0x4($a1)
            ctx->SetS32(6u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5u) + 4u)));
            // andi         $a0, $v0, 0xffff
            ctx->SetU64(4u, ctx->GetU64(2u) & 65535ul);
            // sll          $v0, $a0, 2
            ctx->SetS32(2u, unchecked((int)ctx->GetU32(4u) << 2));
            // addu         $v0, $v0, $a2
            ctx->SetS32(2u, unchecked((int)ctx->GetS32(2u) + ctx->GetS32(6u)));
            // lw           $v1, 0x0($v0)
            ctx->SetS32(3u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2u))));
            // A zero word at the first probe is used directly, without entering the loop.
            if (ctx->GetU64(3u) == ctx->GetU64(0u))
            {
                // lw           $v0, 0x4($a1)
                ctx->SetS32(2u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5u) + 4u)));
            }
            else
            {
                // lhu          $a3, 0x2($a1)
                ctx->SetZ32(7u, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5u) + 2u));
                // slt          $v0, $a0, $a3
                ctx->SetU64(2u, ((long)ctx->GetS64(4u) < (long)ctx->GetS64(7u)) ? 1u : 0u);
                bool loopMore3;
                // Probes for a zero slot, starting at the index equal to the raised live count.
                // The loop exits only when it reads a zero word, so a free slot within reach of
                // the probe must exist. The +0 count has already been raised before the slot is
                // found.
                do
                {
                    if (ctx->GetU64(2u) == 0ul)
                    {
                        // The index resets once it is no longer below the +2 slot count, and the
                        // increment below then makes the next probe index 1. Example: slot count
                        // 4, index 4 becomes 0, and the probe goes to slot 1.
                        ctx->SetU64(4u, ctx->GetU64(0u));
                    }
                    // addiu        $a0, $a0, 0x1
                    ctx->SetS32(4u, unchecked((int)ctx->GetS32(4u) + 1));
                    // sll          $v0, $a0, 2
                    ctx->SetS32(2u, unchecked((int)ctx->GetU32(4u) << 2));
                    // addu         $v0, $v0, $a2
                    ctx->SetS32(2u, unchecked((int)ctx->GetS32(2u) + ctx->GetS32(6u)));
                    // lw           $v1, 0x0($v0)
                    ctx->SetS32(3u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2u))));
                    loopMore3 = !(ctx->GetU64(3u) == ctx->GetU64(0u));
                    // slt          $v0, $a0, $a3
                    ctx->SetU64(2u, ((long)ctx->GetS64(4u) < (long)ctx->GetS64(7u)) ? 1u : 0u);
                } while (loopMore3);
                // lw           $v0, 0x4($a1)
                ctx->SetS32(2u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5u) + 4u)));
            }
            // sll          $v1, $a0, 2
            ctx->SetS32(3u, unchecked((int)ctx->GetU32(4u) << 2));
            // lui          $a1, 0x4e00
            ctx->SetS32(5u, 5111808);
            // lui          $a2, 0x4e00
            ctx->SetS32(6u, 5111808);
            // addu         $v1, $v1, $v0
            ctx->SetS32(3u, unchecked((int)ctx->GetS32(3u) + ctx->GetS32(2u)));
            // addiu        $a1, $a1, 0x2380
            ctx->SetS32(5u, unchecked((int)ctx->GetS32(5u) + 9088));
            // sw           $s3, 0x0($v1)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3u), ctx->GetU32(19u));
            // addiu        $a2, $a2, 0x2328
            ctx->SetS32(6u, unchecked((int)ctx->GetS32(6u) + 9000));
            // addiu        $a3, $zero, 0x38
            ctx->SetS32(7u, 56);
            // lw           $v0, 0x8($s3)
            ctx->SetS32(2u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19u) + 8u)));
            // lh           $a0, 0x8($v0)
            ctx->SetS32(4u, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2u) + 8u)));
            // lw           $v1, 0xc($v0)
            ctx->SetS32(3u, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2u) + 12u)));
            // With the object stored in the slot, this calls through the object's table at +8
            // (adjust at +8, target at +0xc) with fixed a1 and a2 and a3 = 56, then returns 1.
            uint callee4 = ctx->GetU32(3u);
            // jalr         $v1
            ctx->SetU64(31u, 3694852uL);
            // addu         $a0, $s3, $a0
            ctx->SetS32(4u, unchecked((int)ctx->GetS32(19u) + ctx->GetS32(4u)));
            RuntimeDispatcher.CallIndirect(callee4, ctx, ram);
            {
                int always50 = 1;
                // addiu        $v0, $zero, 0x1
                ctx->SetS32(2u, 1);
                if (always50 != 0) { goto L52; }
            }
        }
        // lui          $a1, 0x4e00
        ctx->SetS32(5u, 5111808);
        // addiu        $a1, $a1, 0x23b0
        ctx->SetS32(5u, unchecked((int)ctx->GetS32(5u) + 9136));
        // jal          0x0047de90
        ctx->SetU64(31u, 3694876uL);
        // addiu        $a0, $a0, 0x8
        ctx->SetS32(4u, unchecked((int)ctx->GetS32(4u) + 8));
        // This is the path taken when the lookup found nothing, and it reports 0.
        sub_0047DE90(ctx, ram);
        // sltiu        $v1, $v0, 0x1
        ctx->SetU64(3u, (ctx->GetU64(2u) < 1ul) ? 1u : 0u);
        bool branch101 = ctx->GetU64(3u) == ctx->GetU64(0u);
        // daddu        $v0, $zero, $zero
        ctx->SetU64(2u, ctx->GetU64(0u) + ctx->GetU64(0u));
        if (!branch101)
        {
            // daddu        $v0, $zero, $zero
            ctx->SetU64(2u, ctx->GetU64(0u) + ctx->GetU64(0u));
        }
    // Every path that reaches here has set v0 to 0 or 1 as the result.
    L52:;
        // lq           $s0, 0xa0($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29u) + 160u));
    // Paths that jump straight here restored s0 themselves. The saved registers come back from the
    // slots used at entry, and then sp is raised by the 176 bytes taken there.
    L53:;
        // lq           $s1, 0x90($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29u) + 144u));
        // lq           $s2, 0x80($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29u) + 128u));
        // lq           $s3, 0x70($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29u) + 112u));
        // lq           $s4, 0x60($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29u) + 96u));
        // lq           $s5, 0x50($sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29u) + 80u));
        // lq           $s6, 0x40($sp)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29u) + 64u));
        // lq           $s7, 0x30($sp)
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29u) + 48u));
        // lq           $fp, 0x20($sp)
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29u) + 32u));
        // ld           $ra, 0x10($sp)
        ctx->SetU64(31u, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29u) + 16u));
        // jr           $ra
        // addiu        $sp, $sp, 0xb0
        ctx->SetS32(29u, unchecked((int)ctx->GetS32(29u) + 176));
        // Returns through the dispatcher with the restored ra.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31u));
        return;
    }
}

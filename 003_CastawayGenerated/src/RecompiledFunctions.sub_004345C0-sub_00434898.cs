using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Appends one 16-byte header at the write pointer (object offset 1572): 0x10000000, 0,
    /// 0x11000000, 0, then advances the pointer by 16. It then calls sub_0041D198 and sub_004285D8,
    /// zeroes the words at offsets 556 and 568 and sets bit 0x20 in the word at 512.
    /// </summary>
    public static unsafe void sub_004345C0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this address, the method returns before the frame is built,
        // so nothing below runs.
        if (RuntimeDispatcher.CheckEntry(0x004345C0, ctx, ram)) return;
        // 32-byte frame: $r31 at +0 and all 128 bits of $r16 at +16.
        ctx->SetS32(29, ctx->GetS32(29) + -32); /* addiu $r29, $r29, -32 */

        // 0x004345C4:  lui         $r5, 0x1000
        ctx->SetS32(5, 268435456);

        // 0x004345C8:  sq          $r16, +16($r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));

        // 0x004345CC:  lui         $r6, 0x1100
        ctx->SetS32(6, 285212672);

        // 0x004345D0:  sd          $r31, +0($r29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));

        // 0x004345D4:  addu        $r16, $r4, $r0
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0))); // $r16 = $r4 + $r0

        // 0x004345D8:  lw          $r3, +1572($r16)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572));

        // 0x004345DC:  sw          $r5, +0($r3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(5));

        // 0x004345E0:  lw          $r2, +1572($r16)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572));

        // 0x004345E4:  sw          $r0, +4($r2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(0));

        // 0x004345E8:  lw          $r3, +1572($r16)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572));

        // 0x004345EC:  addiu       $r2, $r3, 16
        ctx->SetS32(2, ctx->GetS32(3) + 16); /* addiu $r2, $r3, 16 */

        // 0x004345F0:  sw          $r2, +1572($r16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1572, ctx->GetU32(2));

        // 0x004345F4:  sw          $r6, +8($r3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetU32(6));

        // 0x004345F8:  jal         0x0041D198
        ctx->SetU64(31, 0x00434600); // Set $ra register
        // Runs before the call, as the jal delay slot did. $r3 still holds the pointer from before
        // the 16-byte advance, so this zeroes the fourth word of the header just written, not the
        // next slot.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12, ctx->GetU32(0)); // sw $r0, +12($r3)
        // $r4 still holds the incoming object pointer for this call.
        sub_0041D198(ctx, ram);

        // 0x00434600:  lui         $r4, 0x0059
        ctx->SetS32(4, 5832704);

        // 0x00434604:  jal         0x004285D8
        ctx->SetU64(31, 0x0043460C); // Set $ra register
        // Delay slot: finishes $r4 = 0x00590000 + 27984 = 0x00596D50 before sub_004285D8 runs.
        ctx->SetS32(4, ctx->GetS32(4) + 27984); // $r4 = $r4 + 27984
        sub_004285D8(ctx, ram);

        // 0x0043460C:  lw          $r2, +512($r16)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 512));

        // 0x00434610:  sw          $r0, +556($r16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 556, ctx->GetU32(0));

        // 0x00434614:  ori         $r2, $r2, 32
        ctx->SetU64(2, ctx->GetU64(2) | 32UL); // $r2 = $r2 | 32

        // 0x00434618:  sw          $r0, +568($r16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 568, ctx->GetU32(0));

        // 0x0043461C:  sw          $r2, +512($r16)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 512, ctx->GetU32(2));

        // 0x00434620:  lq          $r16, +16($r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));

        // 0x00434624:  ld          $r31, +0($r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));

        // 0x0043462C:  addiu       $r29, $r29, 32
        ctx->SetS32(29, ctx->GetS32(29) + 32); /* addiu $r29, $r29, 32 */
        // $r31 was reloaded from the frame because both calls overwrote it.
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31)); // JR $ra
    }

    /// <summary>
    /// Makes room for $r5 more 16-byte units and returns the write pointer in $r2. $r5 is shifted
    /// left by 4 to get bytes. Room is (write pointer at 1572 minus start at 1568) plus that byte
    /// count, and it must stay below 16337. Example: with 16320 bytes used, $r5 = 1 gives 16336 and
    /// fits, while $r5 = 2 gives 16352 and triggers a flush.
    /// </summary>
    public static unsafe void sub_00434630(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00434630, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32); /* addiu $r29, $r29, -32 */

        // 0x00434634:  sll         $r5, $r5, 4
        ctx->SetS32(5, (int)ctx->GetU32(5) << 4);

        // 0x00434638:  sq          $r16, +16($r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));

        // 0x0043463C:  sd          $r31, +0($r29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));

        // 0x00434640:  addu        $r16, $r4, $r0
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0))); // $r16 = $r4 + $r0

        // 0x00434644:  lw          $r2, +1572($r16)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572));

        // 0x00434648:  lw          $r3, +1568($r16)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1568));

        // 0x0043464C:  subu        $r2, $r2, $r3
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3)); // $r2 = $r2 - $r3

        // 0x00434650:  addu        $r2, $r2, $r5
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5)); // $r2 = $r2 + $r5

        // 0x00434654:  slti        $r2, $r2, 16337
        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 16337L ? 1 : 0)); // $r2 = $r2 < 16337

        // 0x00434658:  bne         $r2, $r0, 0x00434684
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            // 0x00434684:  lw          $r2, +1572($r16)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572));
        }
        else
        {
            // 0x00434660:  jal         0x0041D198
            ctx->SetU64(31, 0x00434668); // Set $ra register
            // Buffer full. sub_0041D198 runs with the object still in $r4. Then start and write
            // pointer are both set to 0x70000000, offset 1576 to 16368 and offset 1580 to 1, so
            // the next check sees zero bytes used.
            sub_0041D198(ctx, ram);

            // 0x00434664:  _nop
            // nop

            // 0x00434668:  lui         $r2, 0x7000
            ctx->SetS32(2, 1879048192);

            // 0x0043466C:  addiu       $r3, $r0, 1
            ctx->SetS32(3, unchecked((int)((ulong)ctx->GetU64(0) + 1)));

            // 0x00434670:  addiu       $r4, $r0, 16368
            ctx->SetS32(4, 16368);

            // 0x00434674:  sw          $r3, +1580($r16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1580, ctx->GetU32(3));

            // 0x00434678:  sw          $r2, +1568($r16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1568, ctx->GetU32(2));

            // 0x0043467C:  sw          $r4, +1576($r16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1576, ctx->GetU32(4));

            // 0x00434680:  sw          $r2, +1572($r16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1572, ctx->GetU32(2));

            // 0x00434684:  lw          $r2, +1572($r16)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572));
        }

        // 0x00434688:  lq          $r16, +16($r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));

        // 0x0043468C:  ld          $r31, +0($r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));

        // 0x00434694:  addiu       $r29, $r29, 32
        ctx->SetS32(29, ctx->GetS32(29) + 32); /* addiu $r29, $r29, 32 */
        // Both paths leave the current write pointer in $r2 as the return value.
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31)); // JR $ra
    }

    /// <summary>
    /// Returns in $r2 the write pointer at offset 1572 of the object in $r4.
    /// </summary>
    public static unsafe void sub_00434698(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00434698, ctx, ram)) return;

        // 0x00434698:  lw          $r2, +1572($r4)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1572));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31)); // JR $ra
    }

    /// <summary>
    /// Stores $r5 as the write pointer at offset 1572, unchanged.
    /// </summary>
    public static unsafe void sub_004346A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004346A0, ctx, ram)) return;

        // 0x004346A0:  sw          $r5, +1572($r4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 1572, ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31)); // JR $ra
    }

    /// <summary>
    /// Like the other empty routines here, the body is only the dispatcher check and the return. It
    /// changes no register or memory itself.
    /// </summary>
    public static unsafe void sub_004346A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004346A8, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31)); // JR $ra
    }

    public static unsafe void sub_004346B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004346B0, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31)); // JR $ra
    }

    public static unsafe void sub_004346B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004346B8, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31)); // JR $ra
    }

    public static unsafe void sub_004346C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004346C0, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31)); // JR $ra
    }

    public static unsafe void sub_004346C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004346C8, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31)); // JR $ra
    }

    public static unsafe void sub_004346D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004346D0, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31)); // JR $ra
    }

    public static unsafe void sub_004346D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004346D8, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31)); // JR $ra
    }

    public static unsafe void sub_004346E0(CpuContext* ctx, byte* ram)
    {
        // Appends a 16-byte header whose fourth word carries a size chosen by the mode word at
        // offset 1668. Mode 0 reads the word at 0x004A0000 + 16536, mode 1 the one at +16540, and
        // any other value the one at +16544. The size is shifted right by 3 logically and ORed
        // into 0x14000000, so 4096 gives 0x14000200. Words 0 to 2 are 0x10000000, 0, 0. The word
        // at 1656 is cleared and the pointer advances by 16.
        if (RuntimeDispatcher.CheckEntry(0x004346E0, ctx, ram)) return;

        // 0x004346E0:  addu        $r5, $r4, $r0
        ctx->SetU64(5, (ulong)(ctx->GetU64(4) + ctx->GetU64(0))); // $r5 = $r4 + $r0

        // 0x004346E4:  lw          $r3, +1668($r5)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 1668));

        // 0x004346E8:  beq         $r3, $r0, 0x00434710
        bool modeIsZero = (ctx->GetU64(3) == ctx->GetU64(0));

        // 0x004346EC:  addiu       $r2, $r0, 1
        ctx->SetS32(2, unchecked((int)((ulong)ctx->GetU64(0) + 1)));

        // The delay-slot load of 1 into $r2 runs on both paths, and the nonzero path compares the
        // mode against it.
        if (modeIsZero)
        {
            // 0x00434710:  lui         $r2, 0x004A
            ctx->SetS32(2, 4849664);

            // 0x00434718:  lw          $r3, +16536($r2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16536));
        }
        else
        {
            // 0x004346F0:  beq         $r3, $r2, 0x00434704
            bool modeIsOne = (ctx->GetU64(3) == ctx->GetU64(2));

            // 0x004346F4:  lui         $r2, 0x004A
            ctx->SetS32(2, 4849664);

            if (modeIsOne)
            {
                // 0x00434704:  lui         $r2, 0x004A
                ctx->SetS32(2, 4849664);

                // 0x0043470C:  lw          $r3, +16540($r2)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16540));
            }
            else
            {
                // 0x004346F8:  lw          $r3, +16544($r2)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16544));
            }
        }

        // 0x00434724:  srl         $r6, $r3, 3
        ctx->SetS32(6, (int)ctx->GetU32(3) >>> 3);

        // 0x00434728:  lw          $r3, +1572($r5)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 1572));

        // 0x0043472C:  lui         $r2, 0x1000
        ctx->SetS32(2, 268435456);

        // 0x00434730:  lui         $r4, 0x1400
        ctx->SetS32(4, 335544320);

        // 0x00434734:  sw          $r2, +0($r3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(2));

        // 0x00434738:  or          $r4, $r6, $r4
        ctx->SetU64(4, ctx->GetU64(6) | ctx->GetU64(4)); // $r4 = $r6 | $r4

        // 0x0043473C:  lw          $r2, +1572($r5)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 1572));

        // 0x00434740:  sw          $r0, +4($r2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(0));

        // 0x00434744:  lw          $r3, +1572($r5)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 1572));

        // 0x00434748:  sw          $r0, +8($r3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetU32(0));

        // 0x0043474C:  lw          $r2, +1572($r5)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 1572));

        // 0x00434750:  sw          $r4, +12($r2)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(4));

        // 0x00434754:  sw          $r0, +1656($r5)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 1656, ctx->GetU32(0));

        // 0x00434758:  lw          $r2, +1572($r5)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 1572));

        // 0x0043475C:  addiu       $r2, $r2, 16
        ctx->SetS32(2, ctx->GetS32(2) + 16); /* addiu $r2, $r2, 16 */

        // 0x00434760:  sw          $r2, +1572($r5)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 1572, ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31)); // JR $ra
    }

    public static unsafe void sub_00434758(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00434758, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31)); // JR $ra
    }

    public static unsafe void sub_00434760(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00434760, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31)); // JR $ra
    }

    public static unsafe void sub_00434768(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00434768, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31)); // JR $ra
    }

    public static unsafe void sub_00434770(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00434770, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31)); // JR $ra
    }

    public static unsafe void sub_00434778(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00434778, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31)); // JR $ra
    }

    public static unsafe void sub_00434780(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00434780, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31)); // JR $ra
    }

    /// <summary>
    /// Calls sub_004347B8 only when $r5 is not -1 and differs from the selection stored at offset
    /// 1520. $r4 and $r5 are passed through unchanged.
    /// </summary>
    public static unsafe void sub_00434788(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00434788, ctx, ram)) return;
        // 16-byte frame holding only $r31, which the call overwrites.
        ctx->SetS32(29, ctx->GetS32(29) + -16); /* addiu $r29, $r29, -16 */

        // 0x0043478C:  addiu       $r2, $r0, -1
        ctx->SetS32(2, unchecked((int)((ulong)ctx->GetU64(0) + 18446744073709551615)));

        // 0x00434790:  beq         $r5, $r2, 0x004347AC
        bool delaySlotExecutedEarly = (ctx->GetU64(5) == ctx->GetU64(2));

        // 0x00434794:  sd          $r31, +0($r29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));

        // Only the -1 case skips the load at 1520. $r31 is reloaded on every path, matching the
        // delay-slot ld that ran whether or not the branch was taken.
        if (!delaySlotExecutedEarly)
        {
            // 0x00434798:  lw          $r2, +1520($r4)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1520));

            // 0x0043479C:  beq         $r2, $r5, 0x004347B0
            bool alreadySelected = (ctx->GetU64(2) == ctx->GetU64(5));

            // 0x004347A0:  ld          $r31, +0($r29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));

            if (!alreadySelected)
            {
                // 0x004347A4:  jal         0x004347B8
                ctx->SetU64(31, 0x004347AC); // Set $ra register
                // Returns here with $r31 = 0x004347AC, and $r31 is then reloaded from the frame.
                sub_004347B8(ctx, ram);

                // 0x004347AC:  ld          $r31, +0($r29)
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            }
        }
        else
        {
            // 0x004347AC:  ld          $r31, +0($r29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        }

        // 0x004347B4:  addiu       $r29, $r29, 16
        ctx->SetS32(29, ctx->GetS32(29) + 16); /* addiu $r29, $r29, 16 */
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31)); // JR $ra
    }

    /// <summary>
    /// For an index $r5 other than -1, reads the 24-byte entry at 0x004A3FC8 + index * 24 (index 2
    /// gives 0x004A3FF8) and makes room for one header. It then writes 0x30000000 | (entry word at
    /// +20 &gt;&gt; 4, arithmetic), entry word at +0 plus 16, 0x11000000 and 0. Finally it stores
    /// the index at offset 1520, which sub_00434788 compares against to skip repeats. With -1 it
    /// only restores registers and returns.
    /// </summary>
    public static unsafe void sub_004347B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004347B8, ctx, ram)) return;
        // 80-byte frame: $r31 at +0, and the full 128 bits of $r19, $r18, $r17 and $r16 at +16,
        // +32, +48 and +64.
        ctx->SetS32(29, ctx->GetS32(29) + -80); /* addiu $r29, $r29, -80 */

        // 0x004347BC:  addiu       $r2, $r0, -1
        ctx->SetS32(2, unchecked((int)((ulong)ctx->GetU64(0) + 18446744073709551615)));

        // 0x004347C0:  sq          $r16, +64($r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));

        // 0x004347C4:  sq          $r17, +48($r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));

        // 0x004347C8:  addu        $r16, $r4, $r0
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0))); // $r16 = $r4 + $r0

        // 0x004347CC:  sq          $r18, +32($r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));

        // 0x004347D0:  addu        $r17, $r5, $r0
        ctx->SetU64(17, (ulong)(ctx->GetU64(5) + ctx->GetU64(0))); // $r17 = $r5 + $r0

        // 0x004347D4:  sq          $r19, +16($r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));

        // 0x004347D8:  beq         $r17, $r2, 0x00434874
        bool delaySlotExecutedEarly = (ctx->GetU64(17) == ctx->GetU64(2));

        // 0x004347DC:  sd          $r31, +0($r29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));

        // The two entry values are kept in $r18 and $r19, which this routine saves and restores.
        // That is why they are computed before the possible flush call and used after it.
        if (!delaySlotExecutedEarly)
        {
            // 0x004347E0:  addiu       $r4, $r0, 24
            ctx->SetS32(4, unchecked((int)((ulong)ctx->GetU64(0) + 24)));

            // 0x004347E4:  lui         $r3, 0x004A
            ctx->SetS32(3, 4849664);

            // 0x004347E8:  mult        $r4, $r17, $r4
            long multTemp;
            // Signed 32 by 32 to 64-bit product. LO gets the low half and HI the high half, each
            // sign-extended from 32 bits.
            multTemp = (long)ctx->GetS32(17) * (long)ctx->GetS32(4);
            ctx->LO = (ulong)(int)multTemp;
            ctx->HI = (ulong)(int)(multTemp >> 32);
            // The three-operand form of this multiply also writes the low word to $r4, which the
            // following add turns into the entry address.
            ctx->SetS32(4, (int)(multTemp));

            // 0x004347EC:  addiu       $r3, $r3, 16328
            ctx->SetS32(3, ctx->GetS32(3) + 16328); /* addiu $r3, $r3, 16328 */

            // 0x004347F0:  lw          $r2, +1572($r16)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572));

            // 0x004347F4:  lw          $r5, +1568($r16)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1568));

            // 0x004347F8:  addu        $r4, $r4, $r3
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3)); // $r4 = $r4 + $r3

            // 0x004347FC:  subu        $r2, $r2, $r5
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5)); // $r2 = $r2 - $r5

            // 0x00434800:  lw          $r6, +20($r4)
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20));

            // 0x00434804:  addiu       $r2, $r2, 16
            ctx->SetS32(2, ctx->GetS32(2) + 16); /* addiu $r2, $r2, 16 */

            // 0x00434808:  lw          $r3, +0($r4)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));

            // 0x0043480C:  slti        $r2, $r2, 16337
            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 16337L ? 1 : 0)); // $r2 = $r2 < 16337

            // 0x00434810:  sra         $r18, $r6, 4
            ctx->SetS32(18, ctx->GetS32(6) >> 4);

            // 0x00434814:  bne         $r2, $r0, 0x00434840
            // 0x00434818:  addiu       $r19, $r3, 16
            ctx->SetS32(19, ctx->GetS32(3) + 16);

            // True when slti gave 0, meaning used + 16 reached 16337 or more. This is the flush
            // path that the bne skips.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // 0x0043481C:  jal         0x0041D198
                ctx->SetU64(31, 0x00434824); // Set $ra register
                // Runs before the call as the delay slot. $r4 was reused for the table entry
                // address, so the object is copied back from $r16 for sub_0041D198.
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); // $r4 = $r16 + $r0
                sub_0041D198(ctx, ram);

                // 0x00434824:  lui         $r2, 0x7000
                ctx->SetS32(2, 1879048192);

                // 0x00434828:  addiu       $r3, $r0, 1
                ctx->SetS32(3, unchecked((int)((ulong)ctx->GetU64(0) + 1)));

                // 0x0043482C:  addiu       $r4, $r0, 16368
                ctx->SetS32(4, 16368);

                // 0x00434830:  sw          $r3, +1580($r16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1580, ctx->GetU32(3));

                // 0x00434834:  sw          $r2, +1568($r16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1568, ctx->GetU32(2));

                // 0x00434838:  sw          $r4, +1576($r16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1576, ctx->GetU32(4));

                // 0x0043483C:  sw          $r2, +1572($r16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1572, ctx->GetU32(2));
            }

            // 0x00434840:  lw          $r4, +1572($r16)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572));

            // 0x00434844:  lui         $r2, 0x3000
            ctx->SetS32(2, 805306368);

            // 0x0043484C:  lui         $r5, 0x1100
            ctx->SetS32(5, 285212672);

            // 0x00434848:  or          $r2, $r18, $r2
            ctx->SetU64(2, ctx->GetU64(18) | ctx->GetU64(2)); // $r2 = $r18 | $r2

            // 0x00434850:  sw          $r2, +0($r4)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0, ctx->GetU32(2));

            // 0x00434854:  lw          $r3, +1572($r16)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572));

            // 0x00434858:  sw          $r19, +4($r3)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(19));

            // 0x0043485C:  lw          $r2, +1572($r16)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572));

            // 0x00434860:  addiu       $r3, $r2, 16
            ctx->SetS32(3, ctx->GetS32(2) + 16); /* addiu $r3, $r2, 16 */

            // 0x00434864:  sw          $r3, +1572($r16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1572, ctx->GetU32(3));

            // 0x00434868:  sw          $r5, +8($r2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(5));

            // 0x0043486C:  sw          $r0, +12($r2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(0));

            // 0x00434870:  sw          $r17, +1520($r16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1520, ctx->GetU32(17));
        }

        // 0x00434874:  lq          $r16, +64($r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));

        // 0x00434878:  lq          $r17, +48($r29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));

        // 0x0043487C:  lq          $r18, +32($r29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));

        // 0x00434880:  lq          $r19, +16($r29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));

        // 0x00434884:  ld          $r31, +0($r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));

        // 0x0043488C:  addiu       $r29, $r29, 80
        ctx->SetS32(29, ctx->GetS32(29) + 80); /* addiu $r29, $r29, 80 */
        // $r16 to $r19 are restored as full 128-bit values from the frame.
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31)); // JR $ra
    }

    public static unsafe void sub_00434890(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00434890, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31)); // JR $ra
    }

    /// <summary>
    /// Passes five floats on to two indirect calls. $f12 to $f16 are first copied into $f20 to
    /// $f24, whose old values are saved at frame offsets 112 to 144, so they survive the first
    /// call. The first call goes through the pointer stored at 0x00590000 + 21156. Its table at +76
    /// supplies a signed 16-bit adjustment at +16 and the target at +20. The second call uses the
    /// table pointer at offset 96 of the incoming $r4, with the adjustment at +408 and the target
    /// at +412.
    /// </summary>
    public static unsafe void sub_00434898(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00434898, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -160); /* addiu $r29, $r29, -160 */

        // 0x0043489C:  lui         $r2, 0x0059
        ctx->SetS32(2, 5832704);

        // 0x004348A0:  sq          $r16, +96($r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));

        // 0x004348A4:  addu        $r6, $r0, $r0
        ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // $r6 = $r0 + $r0

        // 0x004348A8:  sd          $r31, +80($r29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(31));

        // 0x004348AC:  addu        $r16, $r4, $r0
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0))); // $r16 = $r4 + $r0

        // 0x004348B0:  swc1        $f24, +144($r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144, ctx->GetFpuBits(24));

        // 0x004348B4:  addu        $r5, $r16, $r0
        ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); // $r5 = $r16 + $r0

        // 0x004348B8:  swc1        $f23, +136($r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136, ctx->GetFpuBits(23));

        // 0x004348BC:  mov.s       $f24, $f15
        ctx->SetFpuBits(24, ctx->GetFpuBits(15));

        // 0x004348C0:  swc1        $f22, +128($r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128, ctx->GetFpuBits(22));

        // 0x004348C4:  mov.s       $f23, $f14
        ctx->SetFpuBits(23, ctx->GetFpuBits(14));

        // 0x004348C8:  swc1        $f21, +120($r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120, ctx->GetFpuBits(21));

        // 0x004348CC:  mov.s       $f22, $f13
        ctx->SetFpuBits(22, ctx->GetFpuBits(13));

        // 0x004348D0:  swc1        $f20, +112($r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112, ctx->GetFpuBits(20));

        // 0x004348D4:  mov.s       $f21, $f12
        ctx->SetFpuBits(21, ctx->GetFpuBits(12));

        // 0x004348D8:  lw          $r7, +21156($r2)
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 21156));

        // 0x004348DC:  mov.s       $f20, $f16
        ctx->SetFpuBits(20, ctx->GetFpuBits(16));

        // 0x004348E0:  lw          $r3, +76($r7)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 76));

        // 0x004348E4:  lh          $r4, +16($r3)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));

        // 0x004348E8:  lw          $r2, +20($r3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));

        // 0x004348EC:  jalr        $r2
        uint spReg2 = ctx->GetU32(2);
        // Set before the jump as the jalr delay slot, after the target was read into spReg2. $r4
        // becomes the pointer plus the adjustment, $r5 is the incoming $r4 and $r6 is 0.
        ctx->SetU64(31, 0x004348F4); // Set $ra register
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4)); // $r4 = $r7 + $r4
        RuntimeDispatcher.CallIndirect(spReg2, ctx, ram);

        // 0x004348F4:  lw          $r3, +96($r16)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));

        // 0x004348F8:  mov.s       $f12, $f20
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));

        // 0x004348FC:  lui         $r1, 0x3F80
        ctx->SetS32(1, 1065353216);

        // 0x00434900:  mtc1        $r1, $f0
        ctx->SetFpuBits(0, ctx->GetU32(1));

        // 0x00434904:  addu        $r5, $r29, $r0
        ctx->SetU64(5, (ulong)(ctx->GetU64(29) + ctx->GetU64(0))); // $r5 = $r29 + $r0

        // 0x00434908:  lh          $r4, +408($r3)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 408));

        // 0x0043490C:  addiu       $r6, $r29, 16
        ctx->SetS32(6, ctx->GetS32(29) + 16); /* addiu $r6, $r29, 16 */

        // 0x00434910:  swc1        $f21, +0($r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetFpuBits(21));

        // 0x00434914:  addiu       $r7, $r29, 32
        ctx->SetS32(7, ctx->GetS32(29) + 32); /* addiu $r7, $r29, 32 */

        // 0x00434918:  swc1        $f22, +4($r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(22));

        // 0x0043491C:  addu        $r4, $r16, $r4
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // $r4 = $r16 + $r4

        // 0x00434920:  swc1        $f23, +16($r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(23));

        // 0x00434924:  addiu       $r8, $r29, 48
        ctx->SetS32(8, ctx->GetS32(29) + 48); /* addiu $r8, $r29, 48 */

        // 0x00434928:  swc1        $f24, +20($r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(24));

        // 0x0043492C:  swc1        $f0, +64($r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(0));

        // 0x00434930:  sw          $r0, +36($r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(0));

        // 0x00434934:  sw          $r0, +32($r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(0));

        // 0x00434938:  sw          $r0, +52($r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetU32(0));

        // 0x0043493C:  sw          $r0, +48($r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(0));

        // 0x00434940:  sw          $r0, +68($r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetU32(0));

        // 0x00434944:  sw          $r0, +72($r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetU32(0));

        // 0x00434948:  sw          $r0, +76($r29)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76, ctx->GetU32(0));

        // 0x0043494C:  lw          $r2, +412($r3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 412));

        // 0x00434950:  jalr        $r2
        uint spReg3 = ctx->GetU32(2);
        // The arguments point into the frame. $r5 points at ($f21, $f22), the incoming $f12 and
        // $f13. $r6 points at ($f23, $f24), the incoming $f14 and $f15. $r7 and $r8 point at pairs
        // of zero words, and $r9 at 1.0f followed by three zero words. $f12 carries the incoming
        // $f16. Frame words at 8, 12, 24, 28, 40, 44, 56 and 60 are not written here.
        ctx->SetU64(31, 0x00434958); // Set $ra register
        // Delay-slot argument, set after the target is read but before the call.
        ctx->SetS32(9, ctx->GetS32(29) + 64); // $r9 = $r29 + 64
        RuntimeDispatcher.CallIndirect(spReg3, ctx, ram);

        // 0x00434958:  lq          $r16, +96($r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));

        // 0x0043495C:  ld          $r31, +80($r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80));

        // 0x00434960:  lwc1        $f24, +144($r29)
        ctx->SetFpuBits(24, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144));

        // 0x00434964:  lwc1        $f23, +136($r29)
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136));

        // 0x00434968:  lwc1        $f22, +128($r29)
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128));

        // 0x0043496C:  lwc1        $f21, +120($r29)
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120));

        // 0x00434970:  lwc1        $f20, +112($r29)
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112));

        // 0x00434978:  addiu       $r29, $r29, 160
        ctx->SetS32(29, ctx->GetS32(29) + 160); /* addiu $r29, $r29, 160 */
        // $r16 and $f20 to $f24 are back to their values at entry, and $r31 comes from frame
        // offset 80.
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31)); // JR $ra
    }
}

/*
 * Runs one routine on an emulated CPU state: ctx holds the registers and ram the guest memory.
 * Register 4 brings an object pointer, register 29 is the stack pointer and register 31 the return
 * address. On first use the routine makes a handle and stores it at offset 1144 of the object.
 * When the words at +1140 and +1136 are nonzero, a jump table picks a code and a size per element.
 * For a size of 4 it gets a buffer, handles the buffer in two halves with status polling between,
 * then copies its rows bottom-first into the memory at +1136, writing 255 into each fourth byte.
 */
#nullable disable
#pragma warning disable CS0219
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in registers: 4 is the object, 5 and 10 are flags tested below, and 6 to 9
    /// are spilled to the stack for the final copy loop. Register 0 reads as zero, so "x + reg0" is
    /// a plain copy.
    /// </summary>
    public static unsafe void sub_0041B530(CpuContext* ctx, byte* ram)
    {
        // 4306224 is 0x41B530, this routine's own address; when the dispatcher reports that it
        // handled the entry, nothing else here runs.
        if (RuntimeDispatcher.CheckEntry(4306224u, ctx, ram)) return;
        // Reserves a 304-byte frame. The registers saved next (16–23 and 30 as 128-bit values, 31
        // as 64-bit) are reloaded in the same slots at L12 before the frame is released.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -304));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(18));
        // Register 17 keeps the object pointer for the whole routine, since register 4 is reused
        // for every call argument.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(23));
        // Registers 18 and 23 keep the flags from arguments 5 and 10; both decide which steps run
        // after L0.
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(16));
        ctx->SetU64(23, ctx->GetU64(10) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU64(31));
        // A nonzero handle at +1144 means setup already ran, so the setup block below is skipped.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1144u));
        // The four incoming arguments 6–9 are parked at sp+120..132; the copy loop reads them back
        // long after those registers have been reused.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 124u, ctx->GetU32(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU32(8));
        // The test is taken before the last spill, but the spill at the next line runs on both
        // paths.
        bool bc99 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetU32(9));
        if (!bc99)
        {
            // The flag is constant, so this jump is always taken, with register 2 set to 1 just
            // before, which makes the test at L0 pass.
            int bdelay100 = 1;
            ctx->SetS32(2, 1);
            if (bdelay100 != 0) goto L0;
        }
        // Setup path. Register 16 gets the nonzero 16777216, so the test below never skips the
        // block.
        ctx->SetS32(2, 41943040);
        ctx->SetS32(3, 16777216);
        ctx->SetS32(16, ctx->GetS32(3));
        bool bc101 = ctx->GetU64(16) == ctx->GetU64(0);
        // Register 19 = 41943040 + 8192; it becomes argument 5 of sub_003C0C50.
        ctx->SetS32(19, unchecked(ctx->GetS32(2) + 8192));
        if (!bc101)
        {
            // Register 31 is loaded with a return address before each call and ends up in
            // OnReturn.
            ctx->SetU64(31, 4306340ul);
            ctx->SetS32(4, 1384);
            // sub_003C03B0 is called with 1384, and its result in register 2 becomes the first
            // argument of sub_003C0A60.
            sub_003C03B0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(7, 1);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 4306372ul);
            ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
            // Arguments are (previous result, 0, 0, 1, 0, 0, 0).
            sub_003C0A60(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            // The result of sub_003C0A60 is kept at +1144, so later calls skip setup. It is also
            // the handle given to sub_003D87F0 and sub_003D8790 further down.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1144u, ctx->GetU32(2));
            ctx->SetS32(7, 1);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 4306408ul);
            ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
            // sub_003C0C50 receives the handle, 41943040 + 8192, 16777216, 1 and three zeros.
            sub_003C0C50(ctx, ram);
            // Register 2 = 1 again before the jump, so both ways into L0 arrive with a nonzero
            // value.
            int bdelay102 = 1;
            ctx->SetS32(2, 1);
            if (bdelay102 != 0) goto L0;
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
L0:
        bool bc103 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 16 was overwritten by setup, so it is restored from its slot here. The exits at
        // 84 and 495 reload the same value again.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
        if (!bc103)
        {
            // With flag 23 clear, the word at +1140 is checked next. With flag 23 set and flag 18
            // clear, the routine restores register 17 and leaves through L12, which skips the
            // second reload at 498. With both flags set, the word at +1140 is checked as well.
            if (ctx->GetU64(23) == ctx->GetU64(0)) ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1140u));
            else
            {
                if (ctx->GetU64(18) == ctx->GetU64(0)) { ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u)); goto L12; }
                else ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1140u));
            }
            // A zero word at +1140 ends the routine with nothing else done.
            if (ctx->GetU64(2) == ctx->GetU64(0)) ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
            else
            {
                bool bc104 = ctx->GetU64(23) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                // Only with flag 23 set is sub_0041B378 called, as (object, flag 18, 1, 1); then
                // the same path continues.
                if (!bc104)
                {
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(6, 1);
                    ctx->SetU64(31, 4306480ul);
                    ctx->SetS32(7, 1);
                    sub_0041B378(ctx, ram);
                }
                // A zero destination at +1136 skips the buffer work and goes straight to the
                // sub_004827E0 call at 479.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1136u));
                bool bc105 = ctx->GetU64(2) == ctx->GetU64(0);
                // Registers 6 and 8 point at two stack words, sp+112 and sp+116. The switch fills
                // them with a code and an element size; both are read back after L9.
                ctx->SetS32(6, unchecked(ctx->GetS32(29) + 112));
                if (!bc105)
                {
                    // The word at offset 4 of the structure pointed to by +844 is shifted right by
                    // 8 into register 30. Register 30 is the base for argument 5 of both
                    // sub_004782A0 calls.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 844u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 884u));
                    ctx->SetS32(8, unchecked(ctx->GetS32(29) + 116));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
                    // The table index is the word at +884 plus 1, so the stored values -1 to 3 map
                    // to indexes 0 to 4.
                    ctx->SetS32(7, unchecked(ctx->GetS32(2) + 1));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
                    ctx->SetS32(30, (int)ctx->GetU32(3) >>> 8);
                    ctx->SetU64(9, ctx->GetU64(2) + ctx->GetU64(0));
                    // The compare is unsigned: 4 gives index 5 and is out of range. Negative
                    // values below -1 wrap to huge numbers and are out of range too.
                    ctx->SetU64(3, (ulong)(ctx->GetU64(7) < 5ul ? 1 : 0));
                    bool bc106 = ctx->GetU64(3) == ctx->GetU64(0);
                    // Register 5 = word at +24 times word at +28, keeping the low 32 bits. LO and
                    // HI receive the two halves of the 64-bit product.
                    long cbX = (long)ctx->GetS32(5) * (long)ctx->GetS32(4);
                    ctx->LO = (ulong)(int)cbX; ctx->HI = (ulong)(int)(cbX >> 32);
                    ctx->SetS32(5, (int)cbX);
                    if (!bc106)
                    {
                        // Entry address = 5242880 + 10928 + index*4. For example, +884 = 2 gives
                        // index 3, so the entry is read at 5242880 + 10928 + 12.
                        ctx->SetS32(2, 5242880);
                        ctx->SetS32(3, (int)ctx->GetU32(7) << 2);
                        ctx->SetS32(2, unchecked(ctx->GetS32(2) + 10928));
                        ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        uint target = ctx->GetU32(4);
                        // The table entry is a code address. Four known addresses map to labels
                        // here.
                        switch (target)
                        {
                            case 0x41B688u: goto L1;
                            case 0x41B698u: goto L2;
                            case 0x41B6A0u: goto L3;
                            case 0x41B6ACu: goto L4;
                        }
                        // Any other address goes to the dispatcher, and this routine returns at
                        // once without the restore block at L12.
                        RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                        return;
// L1 writes 10 as the code and, through L8, 2 as the size. The load of +888 is overwritten before
// use.
L1:;
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 888u));
                        ctx->SetS32(2, 1); int bdelay107 = 1;
                        ctx->SetS32(2, 10);
                        if (bdelay107 != 0) goto L7;
// L2 writes code 1 and size 4 through L5, then goes to L9.
L2:;
                        int bdelay108 = 1;
                        ctx->SetS32(2, 1);
                        if (bdelay108 != 0) goto L5;
// L3 writes code 0 and size 4.
L3:;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(0));
                        int bdelay109 = 1;
                        ctx->SetS32(2, 4);
                        if (bdelay109 != 0) goto L8;
// L4: when +888 equals 1, it writes code 49 and size 4 through L5; otherwise it continues at L6.
L4:;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 888u));
                        ctx->SetS32(3, 1);
                        bool bc110 = ctx->GetU64(2) != ctx->GetU64(3);
                        ctx->SetS32(2, 49);
                        if (bc110) goto L6;
L5:;
                        ctx->SetS32(3, 4);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
                        int bdelay111 = 1;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetU32(3));
                        if (bdelay111 != 0) goto L9;
// L6 compares the value from +884, still in register 9, against 1. It picks code 58 when they are
// equal and 50 otherwise; the size is 2 either way.
L6:;
                        bool bc112 = ctx->GetU64(9) != ctx->GetU64(3);
                        ctx->SetS32(2, 50);
                        if (!bc112) ctx->SetS32(2, 58);
L7:;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
                        ctx->SetS32(2, 2);
L8:;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetU32(2));
                    }
L9:;
                    // Register 19 = element count times size. Only size 4 enters the block below.
                    // Example: +24 = 64 and +28 = 32 give 64*32*4 = 8192 bytes.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 116u));
                    ctx->SetS32(3, 4);
                    bool bc113 = ctx->GetU64(2) != ctx->GetU64(3);
                    long cbY = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)cbY; ctx->HI = (ulong)(int)(cbY >> 32);
                    ctx->SetS32(19, (int)cbY);
                    if (!bc113)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1144u));
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetS32(6, 128);
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 4306700ul);
                        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                        // sub_003D87F0 is called with (handle from +1144, byte total, 128, 0, 0).
                        // A zero result skips all buffer work. A nonzero result is kept in
                        // register 22 as the buffer base.
                        sub_003D87F0(ctx, ram);
                        ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
                        bool bc114 = ctx->GetU64(22) == ctx->GetU64(0);
                        ctx->SetS32(3, 1);
                        if (!bc114)
                        {
                            // Builds arguments for sub_004782A0. Register 5 is the low 16 bits of
                            // register 30, sign-extended. Register 6 is the signed low half of +24
                            // shifted right 6, at least 1. Register 7 is the code from sp+112.
                            // Register 10 is the low half of +24. Register 11 is +28 halved.
                            // Example: 64 and 32 give 6 = 1, 10 = 64, 11 = 16.
                            ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
                            ctx->SetZ32(10, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 24u));
                            ctx->SetS32(5, (int)ctx->GetU32(30) << 16);
                            ctx->SetS32(2, (int)ctx->GetU32(11) >>> 31);
                            ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 112u));
                            ctx->SetS32(10, (int)ctx->GetU32(10) << 16);
                            // Adding the sign bit before the shift makes the halving round toward
                            // zero. For example, -3 becomes -2, and after the shifts the result is
                            // -1.
                            ctx->SetS32(11, unchecked(ctx->GetS32(11) + ctx->GetS32(2)));
                            ctx->SetS32(6, ctx->GetS32(10) >> 22);
                            ctx->SetS32(11, (int)ctx->GetU32(11) << 15);
                            ctx->SetU64(2, (ulong)(ctx->GetS64(0) < ctx->GetS64(6) ? 1 : 0));
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetS32(5, ctx->GetS32(5) >> 16);
                            // When the shifted width is 0 or negative, register 6 falls back to 1.
                            if (ctx->GetU64(2) == 0ul) ctx->SetU64(6, ctx->GetU64(3));
                            ctx->SetS32(10, ctx->GetS32(10) >> 16);
                            ctx->SetS32(11, ctx->GetS32(11) >> 16);
                            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(31, 4306784ul);
                            ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_004782A0(ctx, ram);
                            // 5832704 + 27984 is the single argument of sub_00428770 now and of
                            // sub_00436B00 after L10.
                            ctx->SetS32(16, 5832704);
                            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(31, 4306800ul);
                            // Register 18 counts poll reads. It is not reset between the two polls
                            // below, so both share one budget.
                            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_004827E0(ctx, ram);
                            // Registers 21 (+7) and 20 (+511) are kept only when register 19 is
                            // negative. With that adjustment, the later shifts by 3 and 9 round
                            // toward zero.
                            ctx->SetS32(21, unchecked(ctx->GetS32(19) + 7));
                            ctx->SetS32(4, unchecked(ctx->GetS32(16) + 27984));
                            ctx->SetU64(31, 4306816ul);
                            ctx->SetS32(20, unchecked(ctx->GetS32(19) + 511));
                            sub_00428770(ctx, ram);
                            ctx->SetU64(31, 4306824ul);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            // sub_0041ACA0 is called with the object. A zero result skips both
                            // polls.
                            sub_0041ACA0(ctx, ram);
                            bool bc115 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, 268435456);
                            if (!bc115)
                            {
                                // Reads the word at 268435456|40960. If bit 8 (mask 256) is set,
                                // the loop rereads it until that bit clears.
                                ctx->SetU64(2, ctx->GetU64(2) | 40960ul);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                ctx->SetU64(3, ctx->GetU64(3) & 256ul);
                                bool bc116 = ctx->GetU64(3) == ctx->GetU64(0);
                                ctx->SetS32(3, 268435456);
                                if (!bc116)
                                {
                                    ctx->SetS32(4, 65536);
                                    ctx->SetU64(3, ctx->GetU64(3) | 40960ul);
                                    ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                                    // Each pass compares the count from before its increment with
                                    // 65536. The 65537th pass jumps to L10 and skips the second
                                    // poll as well.
                                    while (true)
                                    {
                                        ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(2) ? 1 : 0));
                                        bool bc117 = ctx->GetU64(2) != ctx->GetU64(0);
                                        ctx->SetS32(18, unchecked(ctx->GetS32(18) + 1));
                                        if (bc117) goto L10;
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                        ctx->SetU64(2, ctx->GetU64(2) & 256ul);
                                        bool bc118 = ctx->GetU64(2) == ctx->GetU64(0);
                                        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                                        if (bc118) break;
                                    }
                                }
                                // The second poll watches bits 10–11 (mask 3072) at
                                // 268435456|12320. A timeout here just breaks out, which also
                                // leads to L10.
                                ctx->SetS32(2, 268435456);
                                ctx->SetU64(2, ctx->GetU64(2) | 12320ul);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                ctx->SetU64(3, ctx->GetU64(3) & 3072ul);
                                bool bc119 = ctx->GetU64(3) == ctx->GetU64(0);
                                ctx->SetS32(3, 268435456);
                                if (!bc119)
                                {
                                    ctx->SetS32(4, 65536);
                                    ctx->SetU64(3, ctx->GetU64(3) | 12320ul);
                                    ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                                    while (true)
                                    {
                                        ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(2) ? 1 : 0));
                                        bool bc120 = ctx->GetU64(2) != ctx->GetU64(0);
                                        ctx->SetS32(18, unchecked(ctx->GetS32(18) + 1));
                                        if (bc120) break;
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                        ctx->SetU64(2, ctx->GetU64(2) & 3072ul);
                                        bool bc121 = ctx->GetU64(2) == ctx->GetU64(0);
                                        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                                        if (bc121) break;
                                    }
                                }
                            }
L10:;
                            // sub_0041AD78 is called with (sp, first half of the buffer). A
                            // nonzero result raises Break with 1, and the routine then continues.
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetU64(31, 4306968ul);
                            ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                            sub_0041AD78(ctx, ram);
                            bool bc122 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, 5832704);
                            if (!bc122)
                            {
                                RuntimeDispatcher.Break(ctx, ram, 1u);
                                ctx->SetS32(2, 5832704);
                            }
                            // The poll counter is reset for the second round, which handles the
                            // second half of the buffer.
                            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetS32(16, unchecked(ctx->GetS32(2) + 27984));
                            ctx->SetU64(31, 4307000ul);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00436B00(ctx, ram);
                            // The compare against -1 tests whether register 19 is 0 or greater.
                            // When it is, the unadjusted register 19 replaces registers 20 and 21.
                            ctx->SetS32(2, -1);
                            ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
                            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(19) ? 1 : 0));
                            ctx->SetZ32(10, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 24u));
                            if (ctx->GetU64(2) != 0ul) ctx->SetU64(20, ctx->GetU64(19));
                            if (ctx->GetU64(2) != 0ul) ctx->SetU64(21, ctx->GetU64(19));
                            ctx->SetS32(3, (int)ctx->GetU32(11) >>> 31);
                            // Register 19 becomes the buffer base plus (size/8)*4, which is the
                            // midpoint aligned to 4. For 8192 bytes: 8192>>3 = 1024, and 1024<<2 =
                            // 4096.
                            ctx->SetS32(2, ctx->GetS32(21) >> 3);
                            ctx->SetS32(10, (int)ctx->GetU32(10) << 16);
                            ctx->SetS32(11, unchecked(ctx->GetS32(11) + ctx->GetS32(3)));
                            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                            // Argument 5 is advanced by size>>9: 8192 gives 16, added to register
                            // 30 before the 16-bit sign extension.
                            ctx->SetS32(5, ctx->GetS32(20) >> 9);
                            ctx->SetS32(3, ctx->GetS32(10) >> 22);
                            ctx->SetS32(5, unchecked(ctx->GetS32(30) + ctx->GetS32(5)));
                            ctx->SetS32(19, unchecked(ctx->GetS32(2) + ctx->GetS32(22)));
                            ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 112u));
                            ctx->SetU64(2, (ulong)(ctx->GetS64(0) < ctx->GetS64(3) ? 1 : 0));
                            ctx->SetS32(5, (int)ctx->GetU32(5) << 16);
                            ctx->SetS32(11, (int)ctx->GetU32(11) << 15);
                            ctx->SetS32(6, 1);
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            // Same floor of 1 for register 6 as at 202: it starts at 1 and takes
                            // the shifted width only when that is positive.
                            if (ctx->GetU64(2) != 0ul) ctx->SetU64(6, ctx->GetU64(3));
                            ctx->SetS32(5, ctx->GetS32(5) >> 16);
                            ctx->SetS32(10, ctx->GetS32(10) >> 16);
                            ctx->SetS32(11, ctx->GetS32(11) >> 16);
                            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(31, 4307112ul);
                            ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                            // The second sub_004782A0 call differs from the first only in argument
                            // 5.
                            sub_004782A0(ctx, ram);
                            ctx->SetU64(31, 4307120ul);
                            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_004827E0(ctx, ram);
                            ctx->SetU64(31, 4307128ul);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00428770(ctx, ram);
                            ctx->SetU64(31, 4307136ul);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_0041ACA0(ctx, ram);
                            bool bc123 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, 268435456);
                            if (!bc123)
                            {
                                ctx->SetU64(2, ctx->GetU64(2) | 40960ul);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                ctx->SetU64(3, ctx->GetU64(3) & 256ul);
                                bool bc124 = ctx->GetU64(3) == ctx->GetU64(0);
                                ctx->SetS32(3, 268435456);
                                if (!bc124)
                                {
                                    ctx->SetS32(4, 65536);
                                    ctx->SetU64(3, ctx->GetU64(3) | 40960ul);
                                    ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                                    while (true)
                                    {
                                        ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(2) ? 1 : 0));
                                        bool bc125 = ctx->GetU64(2) != ctx->GetU64(0);
                                        ctx->SetS32(18, unchecked(ctx->GetS32(18) + 1));
                                        if (bc125) goto L11;
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                        ctx->SetU64(2, ctx->GetU64(2) & 256ul);
                                        bool bc126 = ctx->GetU64(2) == ctx->GetU64(0);
                                        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                                        if (bc126) break;
                                    }
                                }
                                ctx->SetS32(2, 268435456);
                                ctx->SetU64(2, ctx->GetU64(2) | 12320ul);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                ctx->SetU64(3, ctx->GetU64(3) & 3072ul);
                                bool bc127 = ctx->GetU64(3) == ctx->GetU64(0);
                                ctx->SetS32(3, 268435456);
                                if (!bc127)
                                {
                                    ctx->SetS32(4, 65536);
                                    ctx->SetU64(3, ctx->GetU64(3) | 12320ul);
                                    ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                                    while (true)
                                    {
                                        ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(2) ? 1 : 0));
                                        bool bc128 = ctx->GetU64(2) != ctx->GetU64(0);
                                        ctx->SetS32(18, unchecked(ctx->GetS32(18) + 1));
                                        if (bc128) break;
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                        ctx->SetU64(2, ctx->GetU64(2) & 3072ul);
                                        bool bc129 = ctx->GetU64(2) == ctx->GetU64(0);
                                        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                                        if (bc129) break;
                                    }
                                }
                            }
L11:;
                            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->SetU64(31, 4307280ul);
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            // The second-half pointer in register 19 goes to sub_0041AD78. Break
                            // follows on a nonzero result, as in the first round.
                            sub_0041AD78(ctx, ram);
                            bool bc130 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(3, 5832704);
                            if (!bc130)
                            {
                                RuntimeDispatcher.Break(ctx, ram, 1u);
                                ctx->SetS32(3, 5832704);
                            }
                            ctx->SetU64(31, 4307304ul);
                            ctx->SetS32(4, unchecked(ctx->GetS32(3) + 27984));
                            sub_00436B00(ctx, ram);
                            // The copy loop runs once per row of +28 and is skipped when +28 is 0
                            // or negative. Register 6 starts at 0 as the row counter.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
                            bool bc131 = ctx->GetS64(2) <= 0L;
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!bc131)
                            {
                                // Register 13 = saved argument 9 − (saved argument 7 + 1). It
                                // weights whole blocks in the destination offset.
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 124u));
                                ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 132u));
                                ctx->SetS32(2, unchecked(ctx->GetS32(5) + 1));
                                ctx->SetS32(13, unchecked(ctx->GetS32(11) - ctx->GetS32(2)));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
                                while (true)
                                {
                                    // Register 12 holds row+1 because the inner loop reuses
                                    // register 6 for the constant 255.
                                    ctx->SetS32(12, unchecked(ctx->GetS32(6) + 1));
                                    // Destination offset = 4*(r13*B*arg8*A + row*arg8*A + arg6*A),
                                    // where A is +24, B is +28, and arg6/arg8 are the values saved
                                    // at sp+120/128. Example: A=2, B=2, r13=0, arg8=1, arg6=0; row
                                    // 1 starts at byte 8.
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
                                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
                                    long cbZ = (long)ctx->GetS32(5) * (long)ctx->GetS32(4);
                                    ctx->LO = (ulong)(int)cbZ; ctx->HI = (ulong)(int)(cbZ >> 32);
                                    ctx->SetS32(3, (int)cbZ);
                                    ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120u));
                                    long cb10 = (long)ctx->GetS32(11) * (long)ctx->GetS32(4);
                                    ctx->LO = (ulong)(int)cb10; ctx->HI = (ulong)(int)(cb10 >> 32);
                                    ctx->SetS32(10, (int)cb10);
                                    ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1136u));
                                    long cb11 = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                                    ctx->LO = (ulong)(int)cb11; ctx->HI = (ulong)(int)(cb11 >> 32);
                                    ctx->SetS32(2, (int)cb11);
                                    long cb12 = (long)ctx->GetS32(6) * (long)ctx->GetS32(3);
                                    ctx->LO = (ulong)(int)cb12; ctx->HI = (ulong)(int)(cb12 >> 32);
                                    ctx->SetS32(3, (int)cb12);
                                    long cb13 = (long)ctx->GetS32(13) * (long)ctx->GetS32(2);
                                    ctx->LO = (ulong)(int)cb13; ctx->HI = (ulong)(int)(cb13 >> 32);
                                    ctx->SetS32(2, (int)cb13);
                                    ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(3)));
                                    ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(10)));
                                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                                    bool bc132 = ctx->GetS64(4) <= 0L;
                                    // The destination base at +1136 plus that offset gives the
                                    // write pointer in register 11. It is set even when the width
                                    // is 0 and the inner loop is skipped.
                                    ctx->SetS32(11, unchecked(ctx->GetS32(11) + ctx->GetS32(2)));
                                    if (!bc132)
                                    {
                                        ctx->SetU64(5, ctx->GetU64(12) + ctx->GetU64(0));
                                        ctx->SetS32(6, 255);
                                        while (true)
                                        {
                                            // Source element = (B − (row+1))*A + column, times 4,
                                            // plus the buffer base. This reads rows bottom-up:
                                            // with B=2, row 0 reads source row 1.
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
                                            ctx->SetS32(2, unchecked(ctx->GetS32(2) - ctx->GetS32(5)));
                                            long cb14 = (long)ctx->GetS32(2) * (long)ctx->GetS32(4);
                                            ctx->LO = (ulong)(int)cb14; ctx->HI = (ulong)(int)(cb14 >> 32);
                                            ctx->SetS32(3, (int)cb14);
                                            ctx->SetS32(2, unchecked(ctx->GetS32(3) + ctx->GetS32(8)));
                                            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                                            ctx->SetS32(8, unchecked(ctx->GetS32(8) + 1));
                                            ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(22)));
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                            // Writes bits 0–7, 8–15 and 16–23 of the source word,
                                            // then 255 as the fourth byte. The top source byte is
                                            // dropped.
                                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(11), (byte)ctx->GetU32(3));
                                            ctx->SetS32(2, (int)ctx->GetU32(3) >>> 8);
                                            ctx->SetS32(11, unchecked(ctx->GetS32(11) + 1));
                                            ctx->SetS32(3, (int)ctx->GetU32(3) >>> 16);
                                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(11), (byte)ctx->GetU32(2));
                                            ctx->SetS32(11, unchecked(ctx->GetS32(11) + 1));
                                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(11), (byte)ctx->GetU32(3));
                                            ctx->SetS32(11, unchecked(ctx->GetS32(11) + 1));
                                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(11), (byte)ctx->GetU32(6));
                                            // Width and height are reread from the object on every
                                            // pass, so the loop bounds follow the current memory
                                            // contents.
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
                                            ctx->SetU64(2, (ulong)(ctx->GetS64(8) < ctx->GetS64(4) ? 1 : 0));
                                            bool bc133 = ctx->GetU64(2) != ctx->GetU64(0);
                                            ctx->SetS32(11, unchecked(ctx->GetS32(11) + 1));
                                            if (!bc133) break;
                                        }
                                    }
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28u));
                                    ctx->SetU64(6, ctx->GetU64(12) + ctx->GetU64(0));
                                    ctx->SetU64(2, (ulong)(ctx->GetS64(6) < ctx->GetS64(2) ? 1 : 0));
                                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
                                }
                            }
                            // After the copy, sub_003D8790 receives the +1144 handle and the
                            // buffer base.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1144u));
                            ctx->SetU64(31, 4307524ul);
                            ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                            sub_003D8790(ctx, ram);
                        }
                    }
                    // Reached whenever +1140 was nonzero, whether or not the buffer work ran.
                    // Then, with flag 23 set, sub_00433FD0(object, 1, 1) and sub_00434018(object)
                    // follow.
                    ctx->SetU64(31, 4307532ul);
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_004827E0(ctx, ram);
                    bool bc134 = ctx->GetU64(23) == ctx->GetU64(0);
                    ctx->SetS32(5, 1);
                    if (!bc134)
                    {
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 4307552ul);
                        ctx->SetS32(6, 1);
                        sub_00433FD0(ctx, ram);
                        ctx->SetU64(31, 4307560ul);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_00434018(ctx, ram);
                    }
                }
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
            }
        }
        // L12 is entered after this reload, since the early exit at 81 restored register 17
        // itself.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
L12:;
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144u));
        // Releases the 304-byte frame only after every saved register has been read back from it.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 304));
        // Control returns through the dispatcher to the address restored into register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

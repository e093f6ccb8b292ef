/*
 * Implements one routine over a CpuContext register file and a flat RAM array, using register 29
 * as the frame pointer and register 31 as the return address. When the value passed in register 6
 * is a multiple of 32, it makes sure a setup result is cached at +1144 of the structure in
 * register 4. It then makes an indirect call through that structure. A state word at +884 selects
 * a jump-table target, which writes a code and a count into the frame. Only a count of 4 goes on:
 * it obtains a buffer, runs several helper calls and copies the buffer row by row to the
 * destination in register 9, keeping a running byte total in the word that register 10 points to.
 * Paths that reach the end restore the saved registers and report the return through
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in registers 4 through 10 and are copied into registers 17, 18, 20, 21 and
    /// 23, which are saved in the frame and restored at exit, so they survive the helper calls
    /// below.
    /// </summary>
    public static unsafe void sub_0041BA98(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true the body is skipped before the frame is
        // built, so nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x41BA98, ctx, ram)) return;
        // Allocates the 304-byte frame; the saves below put registers 16 to 23 and 30 as 128-bit
        // values, register 31 as 64 bits, and incoming registers 8 and 9 as words at +120 and +124
        // for later reloads, while lower offsets serve as scratch.
        ctx->SetS32(29, ctx->GetS32(29) + -304);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(20));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(23));
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(16));
        ctx->SetU64(23, ctx->GetU64(10) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(19));
        // Low five bits of the register 6 value; any nonzero result, e.g. 70 & 31 = 6, skips all
        // work and returns with that value in register 2.
        ctx->SetU64(2, ctx->GetU64(17) & 31ul);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetU32(8));
        bool b1 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 124u, ctx->GetU32(9));
        if (!b1)
        {
            // A nonzero word at +1144 means setup already ran; register 2 is then set to 1 and
            // execution continues at L_Ready.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1144u));
            bool b2 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 1);
            if (!b2)
            {
                ctx->SetS32(2, 41943040);
                ctx->SetS32(3, 16777216);
                ctx->SetS32(16, ctx->GetS32(3));
                bool b3 = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetS32(19, ctx->GetS32(2) + 8192);
                if (!b3)
                {
                    // Setup runs three helper calls with 41943040 + 8192 kept in register 19 and
                    // 16777216 in register 16; the register 2 result of sub_003C0A60 is cached at
                    // +1144 before sub_003C0C50, so later entries take the nonzero branch above.
                    ctx->SetU64(31, 0x41BB10ul);
                    ctx->SetS32(4, 1384);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(7, 1);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x41BB30ul);
                    ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_003C0A60(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1144u, ctx->GetU32(2));
                    ctx->SetS32(7, 1);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x41BB54ul);
                    ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_003C0C50(ctx, ram);
                    ctx->SetS32(2, 1);
                    goto L_Ready;
                }
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
        // Register 16 is reloaded here because a zero register 2 jumps straight to L_Restore, past
        // the reload at the end.
        L_Ready:
            bool b4 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
            if (b4) goto L_Restore;
            // Reads the structure whose address is the first word at register 18, takes a signed
            // halfword at +64 and a call target at +68, and calls that target with register 4 set
            // to register 18 plus the halfword.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 64u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 68u));
            uint jumpAddr4976 = ctx->GetU32(3);
            ctx->SetU64(31, 0x41BB7Cul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(jumpAddr4976, ctx, ram);
            // Moves the word that register 10 points to into frame +128, where it becomes the copy
            // limit, and zeroes it; that word then accumulates the bytes copied by the row loop.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            ctx->SetS32(5, ctx->GetS32(29) + 112);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23), ctx->GetU32(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 884u));
            ctx->SetS32(4, ctx->GetS32(2) + 1);
            // The index is word(+884) + 1, tested unsigned, so only stored values -1 through 3 use
            // the table; anything else skips it and leaves +112 and +116 unwritten by this method.
            ctx->SetU64(3, (ulong)(ctx->GetU64(4) < 5ul ? 1 : 0));
            bool b5 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(6, ctx->GetS32(29) + 116);
            if (!b5)
            {
                ctx->SetS32(2, 5242880);
                // Table entries are 4 bytes each, starting at 5242880 + 10960; for +884 = 1 the
                // index is 2 and the entry is read at 5253848.
                ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + 10960);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint jumpAddr5100 = ctx->GetU32(4);
                switch (jumpAddr5100)
                {
                    case 0x41bbbc:
                        goto L_Case0;
                    case 0x41bbcc:
                        goto L_Case1;
                    case 0x41bbd4:
                        goto L_Case2;
                    case 0x41bbe0:
                        goto L_Case3;
                }
                // A target other than the four handled ones is passed to
                // RuntimeDispatcher.JumpIndirect, and this method returns without running its own
                // restore.
                RuntimeDispatcher.JumpIndirect(jumpAddr5100, ctx, ram);
                return;
            L_Case0:
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 888u));
                ctx->SetS32(2, 1);
                bool b20 = !(ctx->GetU64(3) == ctx->GetU64(2));
                // Code 10, count 2, unless the word at +888 is 1, which continues as the next case.
                ctx->SetS32(2, 10);
                if (b20) goto L_StoreCode;
            L_Case1:
                ctx->SetS32(2, 1);
                goto L_StoreFour;
            L_Case2:
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(0));
                ctx->SetS32(2, 4);
                goto L_StoreCount;
            L_Case3:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 888u));
                ctx->SetS32(3, 1);
                bool b6 = !(ctx->GetU64(2) == ctx->GetU64(3));
                if (b6)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 884u));
                    goto L_Compare;
                }
                ctx->SetS32(2, 49);
            // Shared tail for count 4: the code in register 2 goes to +112 and 4 goes to +116.
            L_StoreFour:
                ctx->SetS32(3, 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(3));
                goto L_AfterSwitch;
            L_Compare:
                bool b7 = !(ctx->GetU64(2) == ctx->GetU64(3));
                ctx->SetS32(2, 50);
                if (!b7) ctx->SetS32(2, 58);
            // Shared tail for count 2.
            L_StoreCode:
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                ctx->SetS32(2, 2);
            L_StoreCount:
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
            }
        L_AfterSwitch:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120u));
            ctx->SetS32(6, 4);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 24u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 844u));
            long mulLo5136 = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)mulLo5136;
            ctx->HI = (ulong)(int)(mulLo5136 >> 32);
            ctx->SetS32(3, (int)mulLo5136);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 116u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
            // The unsigned shift drops the low byte of the word read through +844 and keeps the
            // result non-negative.
            ctx->SetS32(16, (int)ctx->GetU32(2) >>> 8);
            bool b8 = !(ctx->GetU64(4) == ctx->GetU64(6));
            long mulLo5140 = (long)ctx->GetS32(3) * (long)ctx->GetS32(4);
            ctx->LO = (ulong)(int)mulLo5140;
            ctx->HI = (ulong)(int)(mulLo5140 >> 32);
            ctx->SetS32(5, (int)mulLo5140);
            // Only count 4 continues; any other count goes straight to the restore, with register
            // 2 holding the word just loaded.
            if (!b8)
            {
                // Requests a buffer using the cached +1144 value, the byte size in register 5 and
                // 128; a zero result returns -1 in register 2.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1144u));
                ctx->SetS32(6, 128);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x41BC58ul);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003D87F0(ctx, ram);
                ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
                bool b9 = ctx->GetU64(22) == ctx->GetU64(0);
                ctx->SetS32(2, -1);
                if (!b9)
                {
                    // Divides register 17 by 32, rounding toward zero, because negative values get
                    // 31 added before the arithmetic shift; e.g. 6400 gives 200, times 320 gives
                    // 64000, plus register 16, then truncated to a signed 16-bit value.
                    ctx->SetS32(5, ctx->GetS32(17) + 31);
                    ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(17) ? 1 : 0));
                    ctx->SetS32(3, 320);
                    if (ctx->GetU64(2) != 0) ctx->SetU64(5, ctx->GetU64(17));
                    ctx->SetZ32(10, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 24u));
                    ctx->SetS32(5, ctx->GetS32(5) >> 5);
                    ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 112u));
                    long mulLo5510 = (long)ctx->GetS32(5) * (long)ctx->GetS32(3);
                    ctx->LO = (ulong)(int)mulLo5510;
                    ctx->HI = (ulong)(int)(mulLo5510 >> 32);
                    ctx->SetS32(2, (int)mulLo5510);
                    // Moving the halfword from +24 to the top and shifting back by 22 gives it
                    // divided by 64 as a signed value, e.g. 640 gives 10; register 6 takes that
                    // value, or 1 when it is 0 or less, and shifting back by 16 instead
                    // sign-extends the halfword into register 10.
                    ctx->SetS32(10, (int)ctx->GetU32(10) << 16);
                    ctx->SetS32(3, ctx->GetS32(10) >> 22);
                    ctx->SetS32(6, 1);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetS32(10, ctx->GetS32(10) >> 16);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(16));
                    ctx->SetS32(20, (int)ctx->GetU32(20) << 2);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120u));
                    ctx->SetS32(5, (int)ctx->GetU32(5) << 16);
                    ctx->SetS32(5, ctx->GetS32(5) >> 16);
                    ctx->SetS32(16, 0x590000);
                    // Register 11 gets the saved register 8 value sign-extended from its low 16
                    // bits.
                    ctx->SetS32(11, (int)ctx->GetU32(2) << 16);
                    ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(0) < ctx->GetS64(3) ? 1 : 0));
                    ctx->SetS32(11, ctx->GetS32(11) >> 16);
                    ctx->SetU64(31, 0x41BCD0ul);
                    if (ctx->GetU64(2) != 0) ctx->SetU64(6, ctx->GetU64(3));
                    // sub_004782A0 gets the frame base in register 4, so it works on the scratch
                    // area at offset 0, which is later passed to sub_0041AD78.
                    sub_004782A0(ctx, ram);
                    ctx->SetU64(31, 0x41BCD8ul);
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_004827E0(ctx, ram);
                    ctx->SetU64(31, 0x41BCE0ul);
                    ctx->SetS32(4, ctx->GetS32(16) + 27984);
                    sub_00428770(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x41BCECul);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_0041ACA0(ctx, ram);
                    bool b10 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 268435456);
                    if (!b10)
                    {
                        // When sub_0041ACA0 returns nonzero, the code waits while bit 256 of the
                        // word at 268435456|40960 is set, then while any bit of 3072 at
                        // 268435456|12320 is set. Register 16 is not reset between the waits, so
                        // both share one budget: once it exceeds 65536, the first wait jumps to
                        // L_Transfer and the second stops.
                        ctx->SetU64(2, ctx->GetU64(2) | 40960ul);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->SetU64(3, ctx->GetU64(3) & 256ul);
                        bool b11 = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetS32(3, 268435456);
                        if (!b11)
                        {
                            ctx->SetS32(4, 65536);
                            ctx->SetU64(3, ctx->GetU64(3) | 40960ul);
                            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                            bool b12;
                            do
                            {
                                ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(2) ? 1 : 0));
                                bool b13 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetS32(16, ctx->GetS32(16) + 1);
                                if (b13) goto L_Transfer;
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                ctx->SetU64(2, ctx->GetU64(2) & 256ul);
                                b12 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                            } while (b12);
                        }
                        ctx->SetS32(2, 268435456);
                        ctx->SetU64(2, ctx->GetU64(2) | 12320ul);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->SetU64(3, ctx->GetU64(3) & 3072ul);
                        bool b14 = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetS32(3, 268435456);
                        if (!b14)
                        {
                            ctx->SetS32(4, 65536);
                            ctx->SetU64(3, ctx->GetU64(3) | 12320ul);
                            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                            bool b15;
                            do
                            {
                                ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(2) ? 1 : 0));
                                bool b16 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetS32(16, ctx->GetS32(16) + 1);
                                if (b16) break;
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                ctx->SetU64(2, ctx->GetU64(2) & 3072ul);
                                b15 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                            } while (b15);
                        }
                    }
                // A nonzero result from sub_0041AD78 triggers RuntimeDispatcher.Break with 1;
                // register 4 is set again afterwards, so sub_00436B00 gets 0x590000 + 27984 on
                // both paths.
                L_Transfer:
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x41BD80ul);
                    ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                    sub_0041AD78(ctx, ram);
                    bool b17 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(4, ctx->GetS32(17) + 27984);
                    if (!b17)
                    {
                        RuntimeDispatcher.Break(ctx, ram, 1u);
                        ctx->SetS32(4, ctx->GetS32(17) + 27984);
                    }
                    ctx->SetU64(31, 0x41BD98ul);
                    // Shifting left by 2 turns registers 21 and 20 from word counts into bytes:
                    // the source offset within a row, and the bytes copied per row.
                    ctx->SetS32(21, (int)ctx->GetU32(21) << 2);
                    sub_00436B00(ctx, ram);
                    // Row loop state: register 17 walks the buffer, register 5 is the destination
                    // offset, register 19 is the row index, and register 30 holds -1 for the sign
                    // test.
                    ctx->SetU64(17, ctx->GetU64(22) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(30, -1);
                    goto L_RowCheck;
                L_RowNext:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 24u));
                    ctx->SetS32(19, ctx->GetS32(19) + 1);
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                    ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
                L_RowCheck:
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120u));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(19) < ctx->GetS64(3) ? 1 : 0));
                    bool b18 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
                    if (!b18)
                    {
                        ctx->SetS32(16, ctx->GetS32(5) + ctx->GetS32(20));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(16) ? 1 : 0));
                        bool b19 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(30) < ctx->GetS64(5) ? 1 : 0));
                        if (!b19)
                        {
                            // Rounds the offset toward zero to a multiple of 4, adding 3 first
                            // only when it is negative, then adds the register 9 base reloaded
                            // from +124.
                            ctx->SetS32(4, ctx->GetS32(5) + 3);
                            if (ctx->GetU64(2) != 0) ctx->SetU64(4, ctx->GetU64(5));
                            ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                            ctx->SetS32(4, ctx->GetS32(4) >> 2);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 124u));
                            ctx->SetS32(4, (int)ctx->GetU32(4) << 2);
                            ctx->SetS32(5, ctx->GetS32(17) + ctx->GetS32(21));
                            ctx->SetU64(31, 0x41BE04ul);
                            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                            sub_00463750(ctx, ram);
                            // Adds the row's byte count to the running total behind register 10
                            // and carries the new offset in register 5.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(20));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23), ctx->GetU32(3));
                            goto L_RowNext;
                        }
                    }
                    // Calls sub_003D8790 with the same cached +1144 value and the buffer pointer
                    // that sub_003D87F0 produced.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1144u));
                    ctx->SetU64(31, 0x41BE24ul);
                    ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                    sub_003D8790(ctx, ram);
                }
            }
        }
        // Reloads register 16 for paths that did not already restore it before jumping to
        // L_Restore.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
    L_Restore:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144u));
        // Pops the frame, then hands the return address in register 31 to
        // RuntimeDispatcher.OnReturn.
        ctx->SetS32(29, ctx->GetS32(29) + 304);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

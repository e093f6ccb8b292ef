/*
 * Runs a loop over a frame object at the stack pointer and returns a counter held in register 20,
 * or returns 0 at once when the word that register 7 points at equals 8. Each pass stops only when
 * sub_00248C28 or sub_001E42D8 returns nonzero. Otherwise it calls sub_001C5470 with the value
 * loaded from 0x0050A6A0, then runs one of three tests, chosen by bits 0x200 and 0x100 of the word
 * at r19+496. Passing tests lead to calls on r19, to updates of a table of 8-byte key/count
 * records whose begin, end and limit words sit at r19+436, and to changes to the counter. Every
 * pass ends by calling sub_00248CC0 with an address picked by the word register 7 points at.
 * Registers 6 and 7 are kept at sp+272 and sp+276 and reloaded from there after calls.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes its arguments in registers 4, 6 and 7 of ctx and leaves its result in register 2.
    /// Calls to other functions pass values through the same context registers.
    /// </summary>
    public static void sub_00168818(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the body is skipped entirely, so none of
        // the stack or register changes below happen.
        if (RuntimeDispatcher.CheckEntry(0x00168818, ctx, ram)) return;

        // Register 29 serves as the stack pointer: 448 bytes are reserved here and given back in
        // the epilogue. Register 2 is preloaded with 8 for the comparison with the word register 7
        // points at.
        ctx->SetS32(29, ctx->GetS32(29) + -448);
        ctx->SetS32(2, 8);
        // Registers 16 to 23 and 30 are saved as full 128-bit values and the return address as 64
        // bits, so the epilogue can restore them exactly after all the calls below.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 384, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 432, ctx->GetVec(16));
        // Register 19 keeps the first argument for the whole function. Register 0 reads as zero,
        // so adding it is how values are copied from one register to another.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 416, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 400, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 368, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 352, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 336, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 288, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 276, ctx->GetU32(7));
        // When the word at r7 equals 8, r2 becomes 0 and control jumps to the epilogue. The loop
        // and the counter are never touched on that path.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        bool bc_1 = !(ctx->GetU64(3) == ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 272, ctx->GetU32(6));
        if (!bc_1)
        {
        bool bc_2 = true;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (bc_2) goto L_00168e68;
        }
        // 0x00510000 plus the sign-extended offset 0xffffa6a0 wraps to 0x0050A6A0 in 32 bits. The
        // word there stays in register 23 and is the second argument of every sub_001C5470 call.
        ctx->SetS32(2, 0x0051_0000);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(23, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xffff_a6a0));
        // Each call site first sets register 31 to the address just after it. This is the same
        // kind of value this function hands to RuntimeDispatcher.OnReturn for its own caller.
        ctx->SetU64(31, 0x0016_8878);
        // Register 20 is the counter returned at the end. It starts at -1, a value that both
        // update rules below test for.
        ctx->SetS32(20, -1);
        // sub_00248AD0 is given sp itself. The loop condition, sub_0031F8C8, sub_00248CC0 and the
        // closing sub_00248BE0 call all work on this frame object at sp.
        sub_00248AD0(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 276));
        ctx->SetU64(31, 0x0016_8884);
        // The word r7 points at is passed to sub_001E2948. The result stays in register 18 and is
        // the second argument to each of the three tests and to sub_0031F8C8.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        sub_001E2948(ctx, ram);
        ctx->SetS32(16, ctx->GetS32(29) + 16);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0016_8894);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // sp+16 is set up by sub_001E2AC0 and kept in register 22. Control then jumps straight to
        // the loop condition, so the body runs only when both checks there return zero.
        sub_001E2AC0(ctx, ram);
        bool bc_3 = true;
        ctx->SetU64(22, ctx->GetU64(16) + ctx->GetU64(0));
        if (bc_3) goto L_00168e24;
        L_001688a0:
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0016_88b0);
        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
        sub_001C5470(ctx, ram);
        ctx->SetU64(21, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0016_88c0);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001E2B48(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0016_88cc);
        ctx->SetS32(5, 2);
        sub_001E2B20(ctx, ram);
        // Bit 0x200 of the word at r19+496 selects sub_001E2B78. Otherwise bit 0x100 selects
        // sub_001E2C08, and if neither bit is set sub_001E2BA0 runs. Each test gets sp+16 and
        // register 18. Example: a word of 0x300 takes sub_001E2B78, because 0x200 is checked
        // first.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 496));
        ctx->SetU64(2, ctx->GetU64(3) & 0x200);
        bool bc_4 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        if (!bc_4)
        {
        ctx->SetU64(31, 0x0016_88e4);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        sub_001E2B78(ctx, ram);
        }
        else
        {
        ctx->SetU64(2, ctx->GetU64(3) & 0x100);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        }
        else
        {
        ctx->SetU64(31, 0x0016_8900);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        sub_001E2C08(ctx, ram);
        goto L_00168910;
        }
        ctx->SetU64(31, 0x0016_8910);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        sub_001E2BA0(ctx, ram);
        }
        L_00168910:
        bool bc_5 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 276));
        if (!bc_5)
        {
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0016_8928);
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
        // sub_00168370 gets r19, sp and register 18. A zero result also skips to the end of the
        // pass.
        sub_00168370(ctx, ram);
        bool bc_6 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 276));
        if (!bc_6)
        {
        // The flags at r19+496 are read again. With bit 0x100 clear, control goes to L_0016897c.
        // Otherwise the value from sub_001E2E40 on sp+16 and register 18 is compared with the word
        // at r19+512.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 496));
        ctx->SetU64(2, ctx->GetU64(3) & 0x100);
        bool bc_7 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        if (bc_7) goto L_0016897c;
        ctx->SetU64(31, 0x0016_8948);
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        sub_001E2E40(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 512));
        // On a mismatch, the sub_001E2E40 value goes to sub_0017B320 at L_00168bac. r2 is set to
        // -1 either way for the counter test that follows.
        bool bc_8 = !(ctx->GetU64(5) == ctx->GetU64(2));
        ctx->SetS32(2, -1);
        if (bc_8) goto L_00168bac;
        // On a match the counter is bumped: -1 becomes 1, not 0, and any other value gains 1 (1
        // becomes 2). Both cases then go on to sub_0031F8C8.
        bool bc_9 = !(ctx->GetU64(20) == ctx->GetU64(2));
        ctx->SetS32(20, ctx->GetS32(20) + 1);
        if (bc_9) goto L_00168de8;
        bool bc_10 = true;
        ctx->SetS32(20, 1);
        if (bc_10) goto L_00168de8;
        L_00168968:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
        ctx->SetS32(10, 1);
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        bool bc_11 = true;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(2));
        if (bc_11) goto L_00168a04;
        L_0016897c:
        ctx->SetU64(2, ctx->GetU64(3) & 0x200);
        bool bc_12 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        if (bc_12) goto L_00168b90;
        ctx->SetU64(31, 0x0016_8990);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        // sub_00248AC0 is called on sp+80. sp+144, kept in register 17, is then set up by
        // sub_001E2AC0.
        sub_00248AC0(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 144);
        ctx->SetU64(31, 0x0016_899c);
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        sub_001E2AC0(ctx, ram);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0016_89ac);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        // sub_001E2C90 with sp+16, register 18 and 0 returns the first key. A zero key skips the
        // table update.
        sub_001E2C90(ctx, ram);
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        bool bc_13 = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetS32(16, ctx->GetS32(29) + 208);
        if (bc_13) goto L_00168a64;
        // The table at r19+436 holds begin at +0, end at +4 and limit at +8. End minus begin,
        // shifted right by 3, is its number of 8-byte records. Example: begin 0x1000 and end
        // 0x1018 give 24 >> 3 = 3 records.
        ctx->SetS32(4, ctx->GetS32(19) + 436);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 436));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        ctx->SetS32(9, ctx->GetS32(29) + 96);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        ctx->SetS32(2, ctx->GetS32(2) >> 3);
        // An empty or negative span skips the search. Register 10 then stays 0, so the key is
        // appended.
        bool bc_14 = ctx->GetS64(2) <= 0;
        ctx->SetU64(30, ctx->GetU64(9) + ctx->GetU64(0));
        if (!bc_14)
        {
        ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
        do
        {
        // The search compares the key word at +0 of each record with the key in register 6.
        // Registers 3 and 5 step 8 bytes together, and register 8 counts the records tried,
        // stopping at the record count.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        bool bc_15 = ctx->GetU64(2) == ctx->GetU64(6);
        ctx->SetS32(8, ctx->GetS32(8) + 1);
        if (bc_15) goto L_00168968;
        ctx->SetS32(3, ctx->GetS32(3) + 8);
        ctx->SetU64(2, (ulong)(ctx->GetS64(8) < ctx->GetS64(7) ? 1 : 0));
        ctx->SetS32(5, ctx->GetS32(5) + 8);
        } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
        }
        L_00168a04:
        bool bc_16 = !(ctx->GetU64(10) == ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        if (bc_16) goto L_00168a68;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU32(6));
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 4, ctx->GetU32(2));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
        // If end is below limit as an unsigned value, end gains 8 and the record is copied into
        // the old end slot. The copy uses left/right load and store pairs, which move 8 bytes at
        // any alignment. Otherwise control goes to L_00168a5c.
        ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));
        bool bc_17 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, ctx->GetS32(5) + 8);
        if (bc_17) goto L_00168a5c;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(2));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 0x0000_0067);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 0x0000_0060);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(5) + 0x0000_0007);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(5));
        bool bc_18 = true;
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        if (bc_18) goto L_00168a68;
        L_00168a48:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
        ctx->SetS32(10, 1);
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        bool bc_19 = true;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(2));
        if (bc_19) goto L_00168b10;
        L_00168a5c:
        ctx->SetU64(31, 0x0016_8a64);
        ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
        sub_001734D8(ctx, ram);
        L_00168a64:
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        L_00168a68:
        ctx->SetU64(31, 0x0016_8a70);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        sub_00248C08(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0016_8a7c);
        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
        sub_001E2830(ctx, ram);
        ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0016_8a8c);
        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
        sub_001C5470(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0016_8a98);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001E2B48(ctx, ram);
        ctx->SetS32(5, 2);
        ctx->SetU64(31, 0x0016_8aa4);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001E2B20(ctx, ram);
        ctx->SetU64(31, 0x0016_8aac);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // The value from sub_001E28E8 on register 18 goes with sp+144 to sub_001E2C90, which
        // returns the second key. That key is searched for and appended by the same rules as the
        // first.
        sub_001E28E8(ctx, ram);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0016_8abc);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_001E2C90(ctx, ram);
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        bool bc_20 = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(19) + 436);
        if (bc_20) goto L_00168b60;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 436));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        ctx->SetS32(9, ctx->GetS32(29) + 96);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        ctx->SetS32(2, ctx->GetS32(2) >> 3);
        bool bc_21 = ctx->GetS64(2) <= 0;
        ctx->SetU64(30, ctx->GetU64(9) + ctx->GetU64(0));
        if (!bc_21)
        {
        ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
        do
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        bool bc_22 = ctx->GetU64(2) == ctx->GetU64(6);
        ctx->SetS32(8, ctx->GetS32(8) + 1);
        if (bc_22) goto L_00168a48;
        ctx->SetS32(3, ctx->GetS32(3) + 8);
        ctx->SetU64(2, (ulong)(ctx->GetS64(8) < ctx->GetS64(7) ? 1 : 0));
        ctx->SetS32(5, ctx->GetS32(5) + 8);
        } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
        }
        L_00168b10:
        bool bc_23 = !(ctx->GetU64(10) == ctx->GetU64(0));
        // r2 is -1 on every way into L_00168b64, including a zero second key at L_00168b60. The
        // counter is therefore bumped whether or not the table changed.
        ctx->SetS32(2, -1);
        if (bc_23) goto L_00168b64;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU32(6));
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 4, ctx->GetU32(2));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
        ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));
        bool bc_24 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, ctx->GetS32(5) + 8);
        if (!bc_24)
        {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(2));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 0x0000_0067);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 0x0000_0060);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(5) + 0x0000_0007);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(5));
        bool bc_25 = true;
        ctx->SetS32(2, -1);
        if (bc_25) goto L_00168b64;
        }
        ctx->SetU64(31, 0x0016_8b60);
        ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
        sub_001734D8(ctx, ram);
        L_00168b60:
        ctx->SetS32(2, -1);
        L_00168b64:
        bool bc_26 = !(ctx->GetU64(20) == ctx->GetU64(2));
        ctx->SetS32(20, ctx->GetS32(20) + 1);
        if (!bc_26)
        {
        ctx->SetS32(20, 1);
        }
        // sp+144 and sp+80 each get the closing call with 2 before control joins the sub_0031F8C8
        // call.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0016_8b7c);
        ctx->SetS32(5, 2);
        sub_001E2B20(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0016_8b88);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        bool bc_27 = true;
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        if (bc_27) goto L_00168dec;
        L_00168b90:
        ctx->SetU64(31, 0x0016_8b98);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        sub_001E2C08(ctx, ram);
        bool bc_28 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        if (bc_28) goto L_00168bd4;
        ctx->SetU64(31, 0x0016_8ba8);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        sub_001E2E40(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        L_00168bac:
        ctx->SetU64(31, 0x0016_8bb4);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_0017B320(ctx, ram);
        // After sub_0017B320, the complement of the counter is zero only when it holds -1 in all
        // 64 bits. In that case the counter is reset to 0; other values stay as they are. Example:
        // -1 becomes 0, and 3 stays 3.
        ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(20)));
        bool bc_29 = true;
        if (ctx->GetU64(2) == 0)
        {
        ctx->SetU64(20, ctx->GetU64(0));
        }
        if (bc_29) goto L_00168de8;
        L_00168bc0:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
        ctx->SetS32(9, 1);
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        bool bc_30 = true;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(2));
        if (bc_30) goto L_00168c6c;
        L_00168bd4:
        ctx->SetU64(31, 0x0016_8bdc);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        sub_001E2BA0(ctx, ram);
        bool bc_31 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        if (bc_31) goto L_00168dec;
        ctx->SetS32(5, 1);
        ctx->SetU64(31, 0x0016_8bf0);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_0017B320(ctx, ram);
        ctx->SetU64(31, 0x0016_8bf8);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        sub_00248AC0(ctx, ram);
        // sp+96 (also register 30) is set up after sub_00248AC0 runs on sp+80. Records for this
        // branch are built at sp+160 (register 17) rather than sp+96.
        ctx->SetS32(3, ctx->GetS32(29) + 96);
        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0016_8c08);
        ctx->SetU64(30, ctx->GetU64(3) + ctx->GetU64(0));
        sub_001E2AC0(ctx, ram);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0016_8c18);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        sub_001E2C90(ctx, ram);
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        bool bc_32 = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetS32(17, ctx->GetS32(29) + 160);
        if (bc_32) goto L_00168ccc;
        ctx->SetS32(4, ctx->GetS32(19) + 436);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 436));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        ctx->SetU64(10, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        ctx->SetS32(2, ctx->GetS32(2) >> 3);
        bool bc_33 = ctx->GetS64(2) <= 0;
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        if (!bc_33)
        {
        ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
        do
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        bool bc_34 = ctx->GetU64(2) == ctx->GetU64(6);
        ctx->SetS32(8, ctx->GetS32(8) + 1);
        if (bc_34) goto L_00168bc0;
        ctx->SetS32(3, ctx->GetS32(3) + 8);
        ctx->SetU64(2, (ulong)(ctx->GetS64(8) < ctx->GetS64(7) ? 1 : 0));
        ctx->SetS32(5, ctx->GetS32(5) + 8);
        } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
        }
        L_00168c6c:
        bool bc_35 = !(ctx->GetU64(9) == ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        if (bc_35) goto L_00168cd0;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160, ctx->GetU32(6));
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 4, ctx->GetU32(2));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
        ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));
        bool bc_36 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, ctx->GetS32(5) + 8);
        if (bc_36) goto L_00168cc4;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(2));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 0x0000_00a7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 0x0000_00a0);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(5) + 0x0000_0007);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(5));
        bool bc_37 = true;
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        if (bc_37) goto L_00168cd0;
        L_00168cb0:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
        ctx->SetS32(9, 1);
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        bool bc_38 = true;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(2));
        if (bc_38) goto L_00168d74;
        L_00168cc4:
        ctx->SetU64(31, 0x0016_8ccc);
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        sub_001734D8(ctx, ram);
        L_00168ccc:
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        L_00168cd0:
        ctx->SetU64(31, 0x0016_8cd8);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        sub_00248C08(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0016_8ce4);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_001E2830(ctx, ram);
        ctx->SetU64(31, 0x0016_8cec);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_001E28E8(ctx, ram);
        ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0016_8d00);
        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
        sub_001C5470(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0016_8d0c);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_001E2B48(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0016_8d18);
        ctx->SetS32(5, 2);
        sub_001E2B20(ctx, ram);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0016_8d28);
        ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
        sub_001E2C90(ctx, ram);
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        bool bc_39 = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(19) + 436);
        if (bc_39) goto L_00168dc0;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 436));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        ctx->SetS32(2, ctx->GetS32(2) >> 3);
        bool bc_40 = ctx->GetS64(2) <= 0;
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        if (!bc_40)
        {
        ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
        do
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        bool bc_41 = ctx->GetU64(2) == ctx->GetU64(6);
        ctx->SetS32(8, ctx->GetS32(8) + 1);
        if (bc_41) goto L_00168cb0;
        ctx->SetS32(3, ctx->GetS32(3) + 8);
        ctx->SetU64(2, (ulong)(ctx->GetS64(8) < ctx->GetS64(7) ? 1 : 0));
        ctx->SetS32(5, ctx->GetS32(5) + 8);
        } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
        }
        L_00168d74:
        bool bc_42 = !(ctx->GetU64(9) == ctx->GetU64(0));
        ctx->SetS32(2, -1);
        if (bc_42) goto L_00168dc4;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160, ctx->GetU32(6));
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(2));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
        ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));
        bool bc_43 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, ctx->GetS32(5) + 8);
        if (!bc_43)
        {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(2));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 0x0000_00a7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 0x0000_00a0);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(5) + 0x0000_0007);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(5));
        bool bc_44 = true;
        ctx->SetS32(2, -1);
        if (bc_44) goto L_00168dc4;
        }
        ctx->SetU64(31, 0x0016_8dc0);
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        sub_001734D8(ctx, ram);
        L_00168dc0:
        ctx->SetS32(2, -1);
        L_00168dc4:
        bool bc_45 = !(ctx->GetU64(20) == ctx->GetU64(2));
        ctx->SetS32(20, ctx->GetS32(20) + 1);
        if (!bc_45)
        {
        ctx->SetS32(20, 1);
        }
        // sp+96 and sp+80 get the closing call with 2 before control falls into the sub_0031F8C8
        // call.
        ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0016_8ddc);
        ctx->SetS32(5, 2);
        sub_001E2B20(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0016_8de8);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        L_00168de8:
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        L_00168dec:
        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0016_8df8);
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
        sub_0031F8C8(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 276));
        }
        }
        // Every pass arrives here with r3 holding the saved pointer. Its word w selects the
        // address 0x005107A0 + 3*w, which goes to sub_00248CC0 with sp. Example: w = 4 gives
        // 0x005107A0 + 12 = 0x005107AC.
        ctx->SetS32(4, 0x0051_0000);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetS32(3, ctx->GetS32(4) + 1952);
        ctx->SetS32(5, (int)(ctx->GetU32(2) << 1));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(2));
        ctx->SetU64(31, 0x0016_8e1c);
        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(3));
        sub_00248CC0(ctx, ram);
        // The byte at sp+2 is set to 1 before the loop condition is tested again.
        ctx->SetS32(3, 1);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 2, (byte)ctx->GetU32(3));
        L_00168e24:
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 272));
        ctx->SetU64(31, 0x0016_8e30);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00248C28(ctx, ram);
        bool bc_46 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
        if (!bc_46)
        {
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0016_8e44);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_001E42D8(ctx, ram);
        bool bc_47 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(16, ctx->GetS32(29) + 80);
        if (bc_47) goto L_001688a0;
        }
        // On leaving the loop, sp+16 and the frame at sp get the closing call with 2. The counter
        // then becomes the result: it stays -1 only if no bump or reset ever ran.
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0016_8e58);
        ctx->SetS32(5, 2);
        sub_001E2B20(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0016_8e64);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
        L_00168e68:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 432));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 416));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 400));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 384));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 368));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 352));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 288));
        ctx->SetS32(29, ctx->GetS32(29) + 448);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

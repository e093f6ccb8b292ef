/*
 * Runs one guest routine against the register file in ctx and the guest memory in ram, following
 * MIPS conventions. Register 29 is the stack pointer, 31 the return address, 4 to 11 the arguments
 * and 2 the result, and register 0 is always zero, so "x + r0" is a plain copy. A zero second
 * argument returns 0 at once. Otherwise the routine gathers two 12-byte values and several words
 * through function tables, builds a record at sp+48, feeds up to 15 list entries through table
 * calls, and returns the value produced by sub_00134E78. Every spilled register is restored from
 * the 880-byte frame before OnReturn hands control back.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments and results travel only through ctx registers and guest memory, never through C#
    /// parameters or return values.
    /// </summary>
    public static unsafe void sub_001398B8(CpuContext* ctx, byte* ram)
    {
        // 1284280 is this routine's own address (0x1398B8) in decimal. When the dispatcher reports
        // true, the body is skipped before any frame is pushed, so nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(1284280U, ctx, ram))
        {
            return;
        }
        // Reserves an 880-byte frame. Every offset below is relative to the lowered pointer, so
        // offsets 880 and 888 reach into the caller's area.
        ctx->SetS32(29, ctx->GetS32(29) + -880);
        // Callee-saved registers 16–23 and 30, the return address and float register 20 are
        // spilled between sp+704 and sp+867. Each register must be saved before the interleaved
        // argument copy that overwrites it; for example, register 16 is saved here before the next
        // line replaces it.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 848U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 816U, ctx->GetVec(18));
        // Arguments move into callee-saved registers that survive the calls below: 16 takes the
        // fourth argument, 18 the first, 19 the second and 30 the fifth (register 8).
        ctx->SetU64(16, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 800U, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 720U, ctx->GetVec(30));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 864U, ctx->GetFpuBits(20));
        ctx->SetU64(30, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 832U, ctx->GetVec(17));
        // The first float argument is kept in float register 20 and later written into the record
        // at sp+536.
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 784U, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 768U, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 752U, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 736U, ctx->GetVec(23));
        // Arguments in registers 10 and 11 are parked at sp+692 and sp+696, then copied near the
        // end into the record's first two words.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 704U, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 692U, ctx->GetU32(10));
        // The test is taken before the store at sp+696, so that store happens on both paths.
        bool flag = ctx->GetU64(19) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 696U, ctx->GetU32(11));
        if (!flag)
        {
            const int num = 1;
            // A zero second argument clears the result and jumps straight to the restore sequence,
            // so the routine returns 0 with nothing else changed.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (num != 0)
            {
                goto IL_2E8;
            }
        }
        // The first 12-byte value lands at sp+0..11. It is produced by a table call when the third
        // argument is zero, and otherwise copied from the address in the third argument.
        if (ctx->GetU64(6) == ctx->GetU64(0))
        {
            // Register 2 takes the word at offset 32 of the first argument, the table that the
            // following call reads.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32U));
        }
        else
        {
            // The LoadDouble pair reads 8 bytes that need not be 8-byte aligned, and the 32-bit
            // read completes 12 bytes. The StoreDouble pair writes them back the same way.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(6) + 7U);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(6));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8U));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7U);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            const int num2 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8U, ctx->GetU32(3));
            if (num2 != 0)
            {
                goto IL_191;
            }
        }
        // Table call: register 4 points at a result buffer at sp+32, and register 5 is the first
        // argument plus the signed 16-bit adjustment at table offset 184. The function comes from
        // offset 188, and register 31 receives the return address first.
        ctx->SetS32(4, ctx->GetS32(29) + 32);
        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 184U));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 188U));
        uint ra = ctx->GetU32(3);
        ctx->SetU64(31, 1284424UL);
        ctx->SetS32(5, ctx->GetS32(18) + ctx->GetS32(5));
        RuntimeDispatcher.CallIndirect(ra, ctx, ram);
        // The 12 bytes the call left at sp+32 move to sp+0, so both branches leave the value in
        // the same place.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39U);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32U);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40U));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7U);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8U, ctx->GetU32(3));
    IL_191:
        if (ctx->GetU64(16) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32U));
        }
        else
        {
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 7U);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(16));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8U));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23U);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16U);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24U, ctx->GetU32(3));
            const int num3 = 1;
            // Both branches end with register 3 holding the table at offset 32 of the first
            // argument, which the block at IL_2AD reads.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32U));
            if (num3 != 0)
            {
                goto IL_2AD;
            }
        }
        ctx->SetS32(4, ctx->GetS32(29) + 32);
        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 192U));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 196U));
        uint ra2 = ctx->GetU32(3);
        ctx->SetU64(31, 1284508UL);
        ctx->SetS32(5, ctx->GetS32(18) + ctx->GetS32(5));
        RuntimeDispatcher.CallIndirect(ra2, ctx, ram);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39U);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32U);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40U));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23U);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16U);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24U, ctx->GetU32(3));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32U));
    IL_2AD:
        ctx->SetS32(16, 4915200);
        // Table call at offsets 200/204. Its result, kept in register 22, later replaces the word
        // at sp+540 when nonzero.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 200U));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 204U));
        uint ra3 = ctx->GetU32(2);
        ctx->SetU64(31, 1284556UL);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ra3, ctx, ram);
        // The second argument's word at offset 4 leads to an object whose word at 816 is a table.
        // That table's entry at 16/20 yields the value kept in register 17.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4U));
        ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 816U));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16U));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20U));
        uint ra4 = ctx->GetU32(2);
        ctx->SetU64(31, 1284584UL);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ra4, ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 48);
        ctx->SetU64(31, 1284596UL);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        // Both sub_00134D38 and sub_00147010 receive the record at sp+48. Before the second call,
        // sp+552 (record offset 504) is set to 4895632, the table the loop below reads entries
        // from.
        sub_00134D38(ctx, ram);
        ctx->SetS32(16, ctx->GetS32(16) + -19568);
        ctx->SetS32(4, ctx->GetS32(29) + 48);
        ctx->SetU64(31, 1284612UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 552U, ctx->GetU32(16));
        sub_00147010(ctx, ram);
        // These stores follow sub_00147010, so that call cannot overwrite them. sp+548 keeps the
        // second argument for the list stage.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 548U, ctx->GetU32(19));
        // This picks an index: register 3 becomes 0 when register 17 is nonzero and 1 when it is
        // zero.
        bool flag2 = ctx->GetU64(17) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 244U, ctx->GetU32(17));
        if (flag2)
        {
            const int num4 = 1;
            ctx->SetS32(2, 1);
            if (num4 != 0)
            {
                goto IL_563;
            }
        }
        const int num5 = 1;
        ctx->SetS32(3, 1);
        if (num5 != 0)
        {
            goto IL_57A;
        }
    IL_563:
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
    IL_57A:
        ctx->SetS32(2, 4915200);
        // The index, scaled by 4, selects a word from the two-entry table at 4915200 - 22896 =
        // 4892304; index 1 reads 4892308. The chosen word goes to sp+540.
        ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
        ctx->SetS32(2, ctx->GetS32(2) + -22896);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32U));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        // Registers 21 and 23 hold high halves used after the loop, because callee-saved registers
        // survive the calls in between.
        ctx->SetS32(21, 5308416);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetS32(23, 4915200);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 540U, ctx->GetU32(2));
        // Table call at offsets 176/180 of the first argument. Its result replaces register 17 and
        // becomes the second argument to sub_00133048.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 176U));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 180U));
        uint ra5 = ctx->GetU32(2);
        ctx->SetU64(31, 1284696UL);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ra5, ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(20, ctx->GetS32(29) + 48);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 548U));
        // A zero word at sp+548 skips the whole list stage.
        bool flag3 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(16, ctx->GetS32(29) + 624);
        if (!flag3)
        {
            goto IL_964;
        }
        // sub_0047C480 receives the 60-byte buffer at sp+624, zero and 60. The counter in register
        // 19 is cleared alongside.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, 60);
        ctx->SetU64(31, 1284736UL);
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0047C480(ctx, ram);
        // sub_00133048 receives the word at sp+548, register 17, the buffer, 15 (60 bytes at 4 per
        // entry) and sp+688, whose word is zeroed first. The word read back from sp+688 bounds the
        // loop, and zero skips it.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 548U));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 688U, ctx->GetU32(0));
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(7, 15);
        ctx->SetU64(31, 1284764UL);
        ctx->SetS32(8, ctx->GetS32(29) + 688);
        sub_00133048(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 688U));
        bool flag4 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 548U));
        if (!flag4)
        {
            goto IL_964;
        }
        // Register 18 walks the buffer 4 bytes per pass while register 19 counts passes. The loop
        // runs while the counter is unsigned-below the word at sp+688; a bound of 3 gives passes
        // with counters 1, 2 and 3. The body runs before the test, so the zero check above is what
        // prevents an empty pass.
        ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
        bool flag5;
        do
        {
            ctx->SetS32(19, ctx->GetS32(19) + 1);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 552U));
            // The object in register 6 supplies a table at offset 508, whose entry at 120/124 is
            // called with the object plus adjustment and the current buffer entry.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 508U));
            // The table address at sp+552 gives a signed adjustment at +24 and a function at +28.
            // Register 17 becomes the record address plus that adjustment.
            ctx->SetS32(17, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 24U));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120U));
            ctx->SetS32(16, ctx->GetS32(16) + 24);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetS32(17, ctx->GetS32(20) + ctx->GetS32(17));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124U));
            uint ra6 = ctx->GetU32(2);
            ctx->SetU64(31, 1284828UL);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ra6, ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            // The first call's result goes to register 6 for the second call, which also receives
            // the adjusted record and the same buffer entry.
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            uint ra7 = ctx->GetU32(3);
            ctx->SetU64(31, 1284852UL);
            ctx->SetS32(18, ctx->GetS32(18) + 4);
            RuntimeDispatcher.CallIndirect(ra7, ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 688U));
            ctx->SetU64(2, ctx->GetU64(19) < ctx->GetU64(2) ? 1UL : 0UL);
            flag5 = ctx->GetU64(2) != ctx->GetU64(0);
            // Register 6 was overwritten by that result, so it is reloaded for the next pass.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 548U));
        }
        while (flag5);
    IL_964:
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7U);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8U));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 507U);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 500U);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 508U, ctx->GetU32(3));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23U);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16U);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24U));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 519U);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 512U);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 520U, ctx->GetU32(3));
        ctx->SetS32(5, ctx->GetS32(21) + -21808);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 7U);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(5));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8U));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 531U);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 524U);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 532U, ctx->GetU32(3));
        bool flag6 = ctx->GetU64(22) != ctx->GetU64(0);
        // A nonzero register 22 overwrites the table word stored at sp+540; otherwise that word
        // stays.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 536U, ctx->GetFpuBits(20));
        if (flag6)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 540U, ctx->GetU32(22));
        }
        // Saved registers 10 and 11 and the caller's stack words at sp+880 and sp+888 fill record
        // offsets 0, 4, 8 and 16.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 692U));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 696U));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52U, ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 880U));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 888U));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56U, ctx->GetU32(2));
        bool flag7 = ctx->GetU64(30) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetU32(3));
        // With a nonzero fifth argument, a nonzero word at sp+544 is first passed to sub_004525B8
        // and cleared. sub_004127D8 then gets 5832704 + 7152 = 5839856, the fifth argument and two
        // zeros, and its result is stored at sp+544.
        if (flag7)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 544U));
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, 5832704);
            }
            else
            {
                ctx->SetU64(31, 1285012UL);
                sub_004525B8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 544U, ctx->GetU32(0));
                ctx->SetS32(4, 5832704);
            }
            ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(4) + 7152);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 1285044UL);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_004127D8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 544U, ctx->GetU32(2));
        }
        // sub_00134E78 receives the record and zero. Its result is kept in register 16 as the
        // routine's return value.
        ctx->SetS32(4, ctx->GetS32(29) + 48);
        ctx->SetU64(31, 1285060UL);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00134E78(ctx, ram);
        ctx->SetS32(4, 4915200);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(4) + -19568);
        ctx->SetS32(4, ctx->GetS32(29) + 48);
        ctx->SetU64(31, 1285084UL);
        // sp+552 is reset to 4895632 for sub_00147030, then changed to 4915200 - 19480 = 4895720
        // before sub_00403270 gets sp+68 (record offset 20) and 2.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 552U, ctx->GetU32(3));
        sub_00147030(ctx, ram);
        ctx->SetS32(2, ctx->GetS32(23) + -19480);
        ctx->SetS32(4, ctx->GetS32(29) + 68);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 552U, ctx->GetU32(2));
        ctx->SetU64(31, 1285104UL);
        ctx->SetS32(5, 2);
        sub_00403270(ctx, ram);
        // The saved result is copied back because the calls above overwrote register 2.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
    IL_2E8:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 848U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 832U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 816U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 800U));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 784U));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 768U));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 752U));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 736U));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 720U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 704U));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 864U));
        ctx->SetS32(29, ctx->GetS32(29) + 880);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

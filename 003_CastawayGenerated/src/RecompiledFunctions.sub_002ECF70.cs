/*
 * Sets up a structure whose address arrives in register 4 and hands the same address back in
 * register 2. All work goes through the CPU register file in ctx and the memory in ram. The code
 * first zeroes header fields and builds five 16-byte records at offsets 40 to 104. It then fills
 * offsets 4 to 36 from nine global slots, creating any that are still zero. With the word at
 * offset 0 set to 1 as a gate, it makes a run of calls that each recheck that word, then allocates
 * six 84-byte blocks whose pointers go into a slot table at offset 164. Calls take arguments in
 * registers 4 to 8 and return in register 2, and registers 16 to 23, 30 and 31 are saved in a
 * 224-byte frame and restored before RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments and results travel only through ctx registers and ram; the method's own parameters
    /// are just the register file and the memory block.
    /// </summary>
    public static unsafe void sub_002ECF70(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry reports true for this entry address, the body is
        // skipped entirely, so no frame is built and no register is changed here.
        if (RuntimeDispatcher.CheckEntry(0x002ECF70, ctx, ram))
        {
            return;
        }

        // Opens a 224-byte frame on the stack pointer in register 29; every save slot below
        // (offsets 64 to 208) and every scratch slot (0 to 60) lies inside it, and the same amount
        // is added back just before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -224);
        // Register 3 is formed as a base plus an offset, 5046272 + 25280 = 5071552, and that value
        // ends up in the word at structure offset 132.
        ctx->SetS32(3, 5046272);
        // The full 128-bit value of register 20 is saved before register 20 is reused as the
        // structure pointer; doing the copy first would lose the caller's value.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(20));
        ctx->SetS32(3, ctx->GetS32(3) + 25280);
        // Register 0 reads as zero under the MIPS convention, so adding it is a plain copy:
        // register 20 keeps the incoming structure address for the whole function.
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(17));
        ctx->SetS32(5, 5046272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(18));
        ctx->SetS32(5, ctx->GetS32(5) + 19504);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(19));
        // Arguments for the first sub_002E8568 call are prepared here, interleaved with the
        // register saves: structure offset 136, a global at base + 19504, 6 and 1.
        ctx->SetS32(4, ctx->GetS32(20) + 136);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(21));
        ctx->SetS32(6, 6);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(22));
        ctx->SetS32(7, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(30));
        // Register 31 is saved as 64 bits at sp+64 because every call below overwrites it; it is
        // reloaded from here before OnReturn uses it.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU64(31));
        // Zeroes the header words at offsets 0 to 24, then words from 40 up to 128; the words from
        // 40 to 119 are overwritten again by the five records built below.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 8, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 12, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 16, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 20, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 24, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 48, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 40, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 64, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 56, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 80, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 72, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 96, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 88, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 112, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 104, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 120, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 128, ctx->GetU32(0));
        // Register 31 is set before every call, as a MIPS jal sets the return address; each later
        // call repeats this pattern with its own value.
        ctx->SetU64(31, 3067920);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 132, ctx->GetU32(3));
        // First of three sub_002E8568 calls, one per structure field at offsets 136, 144 and 152.
        // Each passes a global address in register 5, then 6, 4 or 4 in register 6, and 1 in
        // register 7.
        sub_002E8568(ctx, ram);
        ctx->SetS32(5, 5046272);
        ctx->SetS32(4, ctx->GetS32(20) + 144);
        ctx->SetS32(5, ctx->GetS32(5) + 19520);
        ctx->SetS32(6, 4);
        ctx->SetU64(31, 3067944);
        ctx->SetS32(7, 1);
        sub_002E8568(ctx, ram);
        ctx->SetS32(5, 5046272);
        ctx->SetS32(4, ctx->GetS32(20) + 152);
        ctx->SetS32(5, ctx->GetS32(5) + 19536);
        ctx->SetS32(6, 4);
        ctx->SetU64(31, 3067968);
        ctx->SetS32(7, 1);
        sub_002E8568(ctx, ram);
        // Starts the first of five record builders. Each one copies 8 bytes from a global template
        // into the stack, then assembles 16 bytes at sp+0: 8 bytes from sub_00463750 (or a cleared
        // first word), the structure address at sp+8, and a per-record value from register 17 at
        // sp+12.
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, 3145728);
        ctx->SetS32(7, ctx->GetS32(2) + 19552);
        // The left/right load pair at +7 and +0 reads one complete 64-bit value into register 4
        // whatever its alignment, and the store pair at sp+23/sp+16 writes it back the same way.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(7) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(7));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 16);
        // Register 16 keeps the template address sp+16, which the first, third, fourth and fifth
        // builders pass as register 5.
        ctx->SetS32(16, ctx->GetS32(29) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 160, ctx->GetU32(0));
        // 3145728 + -26320 = 3119408 is the value stored at offset 12 of this record; the later
        // builders use -26200, -26080, -25960 and -25840 in turn, each 120 apart.
        ctx->SetS32(17, ctx->GetS32(3) + -26320);
        // The branch tests the structure address itself, not the template; only a zero address
        // skips sub_00463750, and the address is written to sp+8 on both paths.
        bool e = ctx->GetU64(20) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(20));
        if (!e)
        {
            // sub_00463750 gets the destination sp+0 in register 4, the template in register 5 and
            // 8 in register 6; whatever it leaves at sp+0 to sp+7 becomes the first half of the
            // record.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 3068032);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
        }
        else
        {
            // On the zero-address path only the single word at sp+0 is written before the record
            // is copied out.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
        }
        ctx->SetS32(2, 3145728);
        ctx->SetS32(3, 5046272);
        ctx->SetS32(17, ctx->GetS32(2) + -26200);
        // Moves the 16 bytes at sp+0 into structure offsets 40 to 55 through registers 8 and 4;
        // this must finish before the next builder reuses sp+0, sp+8 and sp+12.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(20) + 47);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(20) + 40);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(20) + 55);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(20) + 48);
        // The second builder keeps its template at sp+32 rather than sp+16, so register 5 is set
        // once here and is not reloaded inside the branch.
        ctx->SetS32(5, ctx->GetS32(29) + 32);
        ctx->SetS32(6, ctx->GetS32(3) + 19560);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(6) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(6));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 39);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 32);
        bool g = ctx->GetU64(20) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(20));
        if (!g)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 3068136);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
        }
        ctx->SetS32(2, 3145728);
        ctx->SetS32(3, 5046272);
        ctx->SetS32(17, ctx->GetS32(2) + -26080);
        // Copies the second record into offsets 56 to 71; the next two copies target 72 and 88,
        // and the last one 104, so the five records sit 16 bytes apart.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(20) + 63);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(20) + 56);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(20) + 71);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(20) + 64);
        // The third template is read from base + 19568, 8 bytes past the second.
        ctx->SetS32(2, ctx->GetS32(3) + 19568);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 16);
        bool i = ctx->GetU64(20) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(20));
        if (!i)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 3068240);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
        }
        ctx->SetS32(2, 3145728);
        ctx->SetS32(3, 5046272);
        ctx->SetS32(17, ctx->GetS32(2) + -25960);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(20) + 79);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(20) + 72);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(20) + 87);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(20) + 80);
        // The fourth template is read from base + 19576.
        ctx->SetS32(5, ctx->GetS32(3) + 19576);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 16);
        bool k = ctx->GetU64(20) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(20));
        if (!k)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 3068344);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
        }
        ctx->SetS32(3, 5046272);
        ctx->SetS32(2, 3145728);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(20) + 95);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(20) + 88);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(20) + 103);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(20) + 96);
        ctx->SetS32(17, ctx->GetS32(2) + -25840);
        // Unlike the first four templates, which sit 8 bytes apart from base + 19552, the fifth is
        // read from base + 18344.
        ctx->SetS32(8, ctx->GetS32(3) + 18344);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(8) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 16);
        bool m = ctx->GetU64(20) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(20));
        if (!m)
        {
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 3068448);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, ctx->GetS32(2) + 19584);
        // Copies the fifth record into offsets 104 to 119, the last of the record area.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(20) + 111);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(20) + 104);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(20) + 119);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(20) + 112);
        // Offset 124 gets base + 19584; later calls pass this word in register 7.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 124, ctx->GetU32(2));
        // First of nine lazily filled global slots at 4784128 + offset. If a slot reads zero,
        // sub_003C03B0 is called with a value in register 4 (16 for the first six slots, then 20,
        // 32 and 140). Its register-2 result goes to a second routine, and the register 2 left by
        // that routine is stored in the slot, so later runs find it nonzero and skip both calls.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10544));
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 3068532);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 3068540);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B220(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10544, ctx->GetU32(2));
            // The slot is read again instead of reusing register 2, so the structure receives
            // exactly what the slot holds after the store.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10544));
        }
        ctx->SetS32(16, 4784128);
        // From here each slot is tested through register 2 while register 3 still carries the
        // previous slot's value. That value is written only after the test; for example, the 10544
        // value reaches offset 4 here while slot 10548 is being checked.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10548));
        bool o = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4, ctx->GetU32(3));
        if (!o)
        {
            ctx->SetU64(31, 3068572);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 3068580);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B500(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10548, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10548));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10552));
        bool p = ctx->GetU64(2) != ctx->GetU64(0);
        // Offsets 8 through 36 receive slots 10548, 10552, 12096, 10560, 12100, 10520, 10524 and
        // 10540 in that order.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 8, ctx->GetU32(3));
        if (!p)
        {
            ctx->SetU64(31, 3068612);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 3068620);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B8D8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10552, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10552));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12096));
        bool q = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 12, ctx->GetU32(3));
        if (!q)
        {
            ctx->SetU64(31, 3068652);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 3068660);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00280568(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12096, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12096));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10560));
        bool r = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 16, ctx->GetU32(3));
        if (!r)
        {
            ctx->SetU64(31, 3068692);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 3068700);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027C2A8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10560, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10560));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12100));
        bool s = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 20, ctx->GetU32(3));
        if (!s)
        {
            ctx->SetU64(31, 3068732);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 3068740);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00280950(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12100, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12100));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10520));
        bool t = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 24, ctx->GetU32(3));
        if (!t)
        {
            ctx->SetU64(31, 3068772);
            // This slot and the next two pass different values (20, 32, 140) to sub_003C03B0 than
            // the first six.
            ctx->SetS32(4, 20);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 3068780);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027A020(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10520, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10520));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10524));
        bool u = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 28, ctx->GetU32(3));
        if (!u)
        {
            ctx->SetU64(31, 3068812);
            ctx->SetS32(4, 32);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 3068820);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00272B68(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10524, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10524));
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));
        bool v = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 32, ctx->GetU32(3));
        if (!v)
        {
            ctx->SetU64(31, 3068852);
            ctx->SetS32(4, 140);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 3068860);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00273678(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540, ctx->GetU32(2));
        }
        // The ninth slot's value stays in register 2 and is written to offset 36 a few steps
        // later.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));
        // Word 0 is set to 1 and registers 16 and 17 both get the record at offset 40. Word 0 then
        // acts as a gate: it is read again before each following call, so any call that leaves it
        // zero makes every later gated call skip.
        ctx->SetS32(3, 1);
        ctx->SetS32(17, ctx->GetS32(20) + 40);
        ctx->SetS32(5, 5046272);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
        ctx->SetS32(5, ctx->GetS32(5) + 19600);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(3));
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 36, ctx->GetU32(2));
        ctx->SetU64(31, 3068908);
        ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
        // First of six sub_0027B380 calls, each with the offset-4 pointer, a global in register 5
        // and the offset-40 record in register 6. This first call is not gated; the rest use base
        // + 19616, 19632, 19648, 19672 and 19688.
        sub_0027B380(ctx, ram);
        ctx->SetS32(3, 5046272);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        bool w = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(3) + 19616);
        if (!w)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
            ctx->SetU64(31, 3068936);
            // Reusing register 16 after a call relies on callees preserving registers 16 to 23,
            // the same rule this function keeps by saving them in its frame.
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        bool x = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 19632);
        if (!x)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
            ctx->SetU64(31, 3068964);
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        bool y = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 19648);
        if (!y)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
            ctx->SetU64(31, 3068992);
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        bool z = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 19672);
        if (!z)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
            ctx->SetU64(31, 3069020);
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        bool aa = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 19688);
        if (!aa)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
            ctx->SetU64(31, 3069048);
            // This call takes the record address from register 17 instead of 16; both were set to
            // offset 40.
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        bool ab = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 19704);
        if (!ab)
        {
            // Three sub_0027B660 calls pair the offset-8 pointer with the record at offset 56,
            // with register 5 stepping through base + 19704, 19720 and 19736.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8));
            ctx->SetU64(31, 3069076);
            ctx->SetS32(6, ctx->GetS32(20) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        bool ac = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 19720);
        if (!ac)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8));
            ctx->SetU64(31, 3069104);
            ctx->SetS32(6, ctx->GetS32(20) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        bool ad = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 19736);
        if (!ad)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8));
            ctx->SetU64(31, 3069132);
            ctx->SetS32(6, ctx->GetS32(20) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        bool ae = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 19752);
        if (!ae)
        {
            // Four sub_0027BA38 calls pair the offset-12 pointer with the record at offset 72,
            // with register 5 stepping 16 bytes from base + 19752 to 19800.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12));
            ctx->SetU64(31, 3069160);
            ctx->SetS32(6, ctx->GetS32(20) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        bool af = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 19768);
        if (!af)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12));
            ctx->SetU64(31, 3069188);
            ctx->SetS32(6, ctx->GetS32(20) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        bool ag = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 19784);
        if (!ag)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12));
            ctx->SetU64(31, 3069216);
            ctx->SetS32(6, ctx->GetS32(20) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        bool ah = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 19800);
        if (!ah)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12));
            ctx->SetU64(31, 3069244);
            ctx->SetS32(6, ctx->GetS32(20) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        bool ai = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 19816);
        if (!ai)
        {
            // Needs both word 0 and the offset-28 pointer to be nonzero. Register 6 is an upper
            // half ORed with 16 bits; 1749745664 has zero low bits, so ORing 46432 gives
            // 1749792096. Register 7 carries offset 124 and register 8 zero.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 28));
            bool aj = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(6, 1749745664);
            if (!aj)
            {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 124));
                ctx->SetU64(6, ctx->GetU64(6) | 46432);
                ctx->SetU64(31, 3069288);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        bool ak = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 19832);
        if (!ak)
        {
            // Three sub_0027ADE8 calls follow, each needing word 0 and the offset-36 pointer to be
            // nonzero, with register 5 at base + 19832, 19848 or 19864 and a different two-part
            // constant in register 6.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 36));
            bool al = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 5046272);
            if (!al)
            {
                ctx->SetS32(6, 927662080);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 124));
                ctx->SetU64(31, 3069332);
                ctx->SetU64(6, ctx->GetU64(6) | 56554);
                sub_0027ADE8(ctx, ram);
            }
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        bool am = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 19848);
        if (!am)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 36));
            bool an = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 5046272);
            if (!an)
            {
                ctx->SetS32(6, 1848049664);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 124));
                ctx->SetU64(31, 3069376);
                ctx->SetU64(6, ctx->GetU64(6) | 30903);
                sub_0027ADE8(ctx, ram);
            }
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        bool ao = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 19864);
        if (!ao)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 36));
            bool ap = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(6, 716111872);
            if (!ap)
            {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 124));
                ctx->SetU64(31, 3069416);
                ctx->SetU64(6, ctx->GetU64(6) | 62296);
                sub_0027ADE8(ctx, ram);
            }
        }
        ctx->SetU64(31, 3069424);
        ctx->SetS32(4, 1);
        // sub_002BB960 is called with 1 whatever the gate word holds.
        sub_002BB960(ctx, ram);
        ctx->SetS32(2, 5308416);
        // Follows a pointer stored at 5308416 + 19460 and reads word 144 of its target; only a
        // nonzero word calls sub_002DFCA0, with register 5 zero and register 7 the structure's
        // offset 136.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19460));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 144));
        bool aq = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(7, ctx->GetS32(20) + 136);
        if (!aq)
        {
            ctx->SetU64(31, 3069452);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_002DFCA0(ctx, ram);
            // Register 7 is rebuilt after the call because registers 4 to 8 are not kept across
            // calls.
            ctx->SetS32(7, ctx->GetS32(20) + 136);
        }
        ctx->SetS32(8, ctx->GetS32(20) + 144);
        ctx->SetS32(2, ctx->GetS32(20) + 164);
        // Three structure addresses are kept in the frame: offset 136 at sp+52, 144 at sp+56 and
        // the slot table at 164 at sp+60. The block loop reloads them from there because calls
        // overwrite the argument registers.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetU32(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetU32(8));
        // Register 30 is the block index, starting at 0; the loop fills the six word slots from
        // offset 164 to 184, and register 4 holds 84, the value passed to sub_003C03B0 for every
        // block.
        ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60, ctx->GetU32(2));
        ctx->SetS32(4, 84);
        bool bj;
        do
        {
            ctx->SetU64(31, 3069496);
            // Register 16 becomes the slot's byte offset, index × 4; for example, index 5 gives
            // 20, so that block's pointer lands at structure offset 184.
            ctx->SetS32(16, (int)(ctx->GetU32(30) << 2));
            sub_003C03B0(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60));
            ctx->SetS32(5, ctx->GetS32(30) + 1);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // index + 1 is parked at sp+48 and reloaded into register 30 at the end of the
            // iteration; this is how the index advances across the calls.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(5));
            ctx->SetS32(17, ctx->GetS32(3) + ctx->GetS32(16));
            // Register 8 records whether the index is below 6, and that flag later chooses between
            // the jump-table constants and a fixed pair.
            ctx->SetU64(8, (ctx->GetU64(30) < 6 ? 1ul : 0ul));
            ctx->SetS32(7, -1);
            // Lays out three 20-byte entries at block offsets 12, 32 and 52. Register 2 counts 2,
            // 1, 0 and the loop stops once it equals -1 in register 7, while register 3 advances
            // 20 bytes per entry.
            ctx->SetS32(3, ctx->GetS32(4) + 12);
            ctx->SetS32(2, 2);
            bool @as;
            do
            {
                ctx->SetS32(6, ctx->GetS32(2) + -1);
                // Zeroes the entry's fifth word; the first entry, at block + 12, gets its zero at
                // block + 28, where a 1 is written later if that entry is filled.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16, ctx->GetU32(0));
                ctx->SetS32(2, ctx->GetS32(3) + 12);
                ctx->SetS32(5, ctx->GetS32(3) + 20);
                ctx->SetS32(3, 3);
                bool ar;
                do
                {
                    // Writes -1 downward from entry + 12 to entry + 0; the counter runs 3, 2, 1, 0
                    // and stops when it goes negative, so each entry gets exactly four words.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(7));
                    ctx->SetS32(3, ctx->GetS32(3) + -1);
                    ar = ctx->GetS64(3) >= 0L;
                    ctx->SetS32(2, ctx->GetS32(2) + -4);
                } while (ar);
                ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
                @as = ctx->GetU64(2) != ctx->GetU64(7);
                ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));
            } while (@as);
            // Stores the block in its slot, then reads it back through sp+60 into register 18,
            // which stays the block pointer for the rest of the iteration.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(4));
            ctx->SetS32(3, -1617756160);
            ctx->SetU64(3, ctx->GetU64(3) | 65396);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60));
            ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(16));
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            // Words 0, 4 and 8 first get the constant -1617756160 | 65396, and words 72, 76 and 80
            // are zeroed. Word 76 later counts filled entries, and word 80 becomes 1 only when
            // sub_002E9120 returns nonzero.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 76, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 72, ctx->GetU32(0));
            bool at = ctx->GetU64(8) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 80, ctx->GetU32(0));
            if (!at)
            {
                ctx->SetS32(2, 5046272);
                ctx->SetS32(2, ctx->GetS32(2) + 19904);
                ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                // Looks up a word in the table at base + 19904, indexed by the slot offset, and
                // matches it against six known values; each picks a constant pair for block words
                // 0 and 4. Any other value goes to RuntimeDispatcher.JumpIndirect and this
                // function returns at once.
                switch (ctx->GetU32(3))
                {
                    case 3069672:
                        // Each constant is built as an upper half ORed with a 16-bit lower part,
                        // as in the other two-part constants here.
                        ctx->SetS32(2, 1535639552);
                        ctx->SetS32(3, -982581248);
                        ctx->SetU64(2, ctx->GetU64(2) | 60495);
                        ctx->SetU64(3, ctx->GetU64(3) | 61938);
                        break;
                    case 3069692:
                        ctx->SetS32(2, -1031733248);
                        ctx->SetS32(3, -673579008);
                        ctx->SetU64(2, ctx->GetU64(2) | 48629);
                        ctx->SetU64(3, ctx->GetU64(3) | 24092);
                        break;
                    case 3069712:
                        ctx->SetS32(2, 975699968);
                        ctx->SetS32(3, -460193792);
                        ctx->SetU64(2, ctx->GetU64(2) | 33348);
                        ctx->SetU64(3, ctx->GetU64(3) | 64435);
                        break;
                    case 3069732:
                        ctx->SetS32(2, -1558118400);
                        ctx->SetS32(3, -165216256);
                        ctx->SetU64(2, ctx->GetU64(2) | 54270);
                        ctx->SetU64(3, ctx->GetU64(3) | 21597);
                        break;
                    case 3069752:
                        ctx->SetS32(2, -1792475136);
                        ctx->SetS32(3, 591659008);
                        ctx->SetU64(2, ctx->GetU64(2) | 32329);
                        ctx->SetU64(3, ctx->GetU64(3) | 63080);
                        break;
                    case 3069772:
                        ctx->SetS32(2, 203423744);
                        ctx->SetS32(3, 837877760);
                        ctx->SetU64(2, ctx->GetU64(2) | 12275);
                        ctx->SetU64(3, ctx->GetU64(3) | 22918);
                        break;
                    default:
                        RuntimeDispatcher.JumpIndirect(ctx->GetU32(3), ctx, ram);
                        return;
                }
            }
            else
            {
                // With register 8 clear, a fixed pair replaces the table lookup.
                ctx->SetS32(2, 1257177088);
                ctx->SetS32(3, 2024275968);
                ctx->SetU64(2, ctx->GetU64(2) | 60637);
                ctx->SetU64(3, ctx->GetU64(3) | 62995);
            }
            // Block words 0 and 4 are overwritten with the chosen pair, and word 8 receives
            // 786563072 | 53994, replacing the value set earlier.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(3));
            ctx->SetS32(2, 786563072);
            ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(2) | 53994);
            ctx->SetU64(31, 3069836);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(2));
            // sub_002E9120 receives the index; whether its result is zero decides which of the two
            // branches below runs.
            sub_002E9120(ctx, ram);
            bool ba = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (!ba)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
                ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
                ctx->SetU64(31, 3069860);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 80, ctx->GetU32(2));
                // In the nonzero branch, word 80 is set to 1 first. sub_002E8688 then gets the
                // offset-136 address and the index, and its result goes in register 5 to
                // sub_0027A1D0 along with block word 0, but only while word 0 and the offset-28
                // pointer are both nonzero.
                sub_002E8688(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                bool bb = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                if (!bb)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 28));
                    bool bc = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!bc)
                    {
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 124));
                        ctx->SetU64(31, 3069900);
                        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_0027A1D0(ctx, ram);
                    }
                }
                // The entry loop runs register 19 from 0 to 2, asking sub_002E9160(index, entry)
                // whether to fill each entry; registers 23 and 22 hold block + 28 and block + 12,
                // so each entry's parts are found at those bases plus entry × 20.
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(23, ctx->GetS32(18) + 28);
                ctx->SetS32(22, ctx->GetS32(18) + 12);
                ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                bool bf;
                do
                {
                    ctx->SetU64(31, 3069928);
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_002E9160(ctx, ram);
                    bool bd = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(21, ctx->GetS32(19) + 1);
                    if (!bd)
                    {
                        ctx->SetS32(3, 20);
                        ctx->SetS32(4, 1);
                        // Entry × 20 comes from a multiply that also fills LO and HI, as the MIPS
                        // mult does. For entry 2 this gives 40, so the flag goes to block + 68 and
                        // the four values start at block + 52.
                        long c = (long)ctx->GetS32(19) * (long)ctx->GetS32(3);
                        ctx->LO = (ulong)(int)c;
                        ctx->HI = (ulong)(int)(c >> 32);
                        ctx->SetS32(3, (int)c);
                        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(23));
                        ctx->SetS32(3, 20);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4));
                        long d = (long)ctx->GetS32(19) * (long)ctx->GetS32(3);
                        ctx->LO = (ulong)(int)d;
                        ctx->HI = (ulong)(int)(d >> 32);
                        ctx->SetS32(3, (int)d);
                        ctx->SetS32(16, ctx->GetS32(3) + ctx->GetS32(22));
                        bool be;
                        do
                        {
                            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->SetU64(31, 3069996);
                            ctx->SetS32(17, ctx->GetS32(17) + 1);
                            // Calls sub_002E91A0(index, entry, k) for k from 0 to 3; register 6 is
                            // copied before register 17 is incremented, so it gets the old k. Each
                            // result replaces one -1 word of the entry.
                            sub_002E91A0(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                            ctx->SetU64(2, (ctx->GetS64(17) < 4L ? 1ul : 0ul));
                            be = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetS32(16, ctx->GetS32(16) + 4);
                        } while (be);
                        // Word 76 grows by one for each filled entry, so after the loop it holds a
                        // count from 0 to 3.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 76));
                        ctx->SetS32(2, ctx->GetS32(2) + 1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 76, ctx->GetU32(2));
                    }
                    ctx->SetU64(19, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetU64(2, (ctx->GetS64(19) < 3L ? 1ul : 0ul));
                    bf = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                } while (bf);
                // The index advances by reloading index + 1 from sp+48.
                ctx->SetS32(30, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
            }
            else
            {
                // In the zero branch, sub_002E8688 is called the same way, but any sub_0027A1D0
                // call gets block word 8 instead of word 0. Block word 80 stays 0 and no entries
                // are filled.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
                ctx->SetU64(31, 3070060);
                ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
                sub_002E8688(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                bool bh = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                if (!bh)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 28));
                    bool bi = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(30, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                    if (!bi)
                    {
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 124));
                        ctx->SetU64(31, 3070100);
                        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_0027A1D0(ctx, ram);
                    }
                }
                ctx->SetS32(30, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
            }
            // The loop repeats while the advanced index is below 6, so indices 0 to 5 each get one
            // block.
            ctx->SetU64(2, (ctx->GetS64(30) < 6L ? 1ul : 0ul));
            bj = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(4, 84);
        } while (bj);
        // Calls sub_002E8688 for indices 0 to 3 with the offset-144 address; while word 0 stays
        // nonzero, each result goes to sub_0027BA38 along with the offset-12 pointer and the
        // record at 72.
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));
        while (true)
        {
            ctx->SetU64(31, 3070136);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_002E8688(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(16, ctx->GetS32(16) + 1);
            }
            else
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12));
                ctx->SetU64(31, 3070164);
                ctx->SetS32(6, ctx->GetS32(20) + 72);
                sub_0027BA38(ctx, ram);
                ctx->SetS32(16, ctx->GetS32(16) + 1);
            }
            ctx->SetU64(2, (ctx->GetS64(16) < 4L ? 1ul : 0ul));
            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));
        }
        // sub_002EDEA8 receives the structure and zero.
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 3070192);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_002EDEA8(ctx, ram);
        ctx->SetS32(2, 5308416);
        ctx->SetS32(5, 82);
        ctx->SetS32(2, ctx->GetS32(2) + 19760);
        ctx->SetU64(31, 3070212);
        // Register 4 is the word at 5308416 + 19760 + 496, and register 5 is 82.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 496));
        sub_00277070(ctx, ram);
        ctx->SetS32(4, 5046272);
        ctx->SetU64(31, 3070224);
        ctx->SetS32(4, ctx->GetS32(4) + 19880);
        // sub_00279B18 receives base + 19880, and its result is stored at offset 188, just past
        // the six-slot table.
        sub_00279B18(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 188, ctx->GetU32(2));
        // Register 2 returns the structure address that came in through register 4.
        ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
        // Restores the saved registers from the offsets they were stored at, ending with register
        // 31. The frame is released before OnReturn continues at that address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetS32(29, ctx->GetS32(29) + 224);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

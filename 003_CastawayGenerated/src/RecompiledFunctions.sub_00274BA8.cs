/*
 * Initializes a structure whose address arrives in register 4, working on a MIPS-style register
 * set in ctx and a byte array used as memory, and returns that same address in register 2. It
 * zeroes most of the structure's word fields. It then builds five 16-byte records in its stack
 * frame and copies them into the structure at offsets 40 through 119. Next it fills word fields 4
 * through 36 from nine global word slots based at 4784128, calling a pair of helpers to create a
 * value for any slot that still reads zero. It ends by setting field 0 to 1 and calling
 * sub_0027B380. Register 29 acts as the stack pointer: a 112-byte frame holds the saved registers
 * 16, 17, 18 and 31 plus scratch space, and all of them are restored before control passes to
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in registers 4 onward and the result leaves in register 2. Register 31
    /// holds the caller's return address; it is saved in the frame because every nested call below
    /// overwrites it.
    /// </summary>
    public static void sub_00274BA8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the whole body is skipped and registers
        // and memory stay as CheckEntry left them.
        if (RuntimeDispatcher.CheckEntry(0x00274BA8u, ctx, ram))
        {
            return;
        }

        // Opens a 112-byte frame by lowering register 29. The +112 just before OnReturn must match
        // this value, and every frame offset used below (0 to 111) lies inside the frame.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -112));
        ctx->SetS32(2, (int)(4980736));
        // Registers 16, 17 and 18 are saved as full 128-bit values at frame+96, +80 and +64, and
        // register 31 as 64 bits at +48. All four are reused as working registers and reloaded at
        // the end.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(96), ctx->GetVec(16));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -2192));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(80), ctx->GetVec(17));
        // Register 16 keeps the structure address for the whole body. Adding register 0, which
        // MIPS reads as zero, makes this a plain copy of register 4.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(64), ctx->GetVec(18));
        ctx->SetS32(3, (int)(4980736));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)(48), ctx->GetU64(31));
        ctx->SetS32(4, (int)(4980736));
        // Offset 132 is written twice: first with 4980736 - 2192, then at the later store with
        // 4980736 + 21800 = 5002536, which is the value it keeps.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(132), ctx->GetU32(2));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + 21800));
        ctx->SetS32(2, (int)(2621440));
        // Register 17 points at frame+16, the staging area for a record's 8-byte source value. It
        // is passed as register 5 to the first, third, fourth and fifth calls of sub_00463750.
        ctx->SetS32(17, (int)(ctx->GetS32(29) + 16));
        // Register 18 supplies each record's frame+12 word. Here it is 2621440 - 14672 = 2606768;
        // the later records use -14552, -14432, -14312 and -14192, so the five values step by 120.
        ctx->SetS32(18, (int)(ctx->GetS32(2) + -14672));
        ctx->SetS32(7, (int)(ctx->GetS32(4) + 224));
        // A LoadDoubleLeft at address+7 paired with a LoadDoubleRight at address moves one 8-byte
        // value into a register without needing 8-byte alignment, and the Store pair writes it
        // back the same way. Here the 8 bytes at 4980736 + 224 go to frame+16.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(7) + (uint)(7));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(7));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + (uint)(23));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + (uint)(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(132), ctx->GetU32(3));
        // Word fields 0 to 24 and every 8-byte step from 40 to 128 are zeroed. Offsets 28, 32, 36
        // and 124 are not zeroed here because they are written further down.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(4), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(8), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(12), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(16), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(20), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(24), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(48), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(40), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(64), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(56), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(80), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(72), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(96), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(88), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(112), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(104), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(120), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(128), ctx->GetU32(0));

        // The call is made only when the structure address is non-zero. Either branch stores that
        // address at frame+8 and register 18 at frame+12. The zero branch writes a 32-bit zero at
        // frame+0 instead of calling.
        bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(8), ctx->GetU32(16));
        if (!isNull)
        {
            // sub_00463750 gets register 4 = frame base, register 5 = frame+16 and register 6 = 8.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // Register 31 is set to a distinct value before every call. Each value lies past this
            // function's entry 0x00274BA8; for example, 2575456 is 184 bytes beyond it.
            ctx->SetU64(31, 2575456ul);
            ctx->SetS32(6, (int)(8));
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(12), ctx->GetU32(18));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(12), ctx->GetU32(18));
        }

        ctx->SetS32(2, (int)(2621440));
        ctx->SetS32(3, (int)(4980736));
        // Register 18 becomes 2621440 - 14552 = 2606888, the frame+12 word for the second record.
        ctx->SetS32(18, (int)(ctx->GetS32(2) + -14552));
        // The 16 bytes at frame+0 to frame+15 form the first record. They are moved as two 8-byte
        // halves, through registers 8 and 4, to structure offsets 40 to 55.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + (uint)(7));
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + (uint)(15));
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + (uint)(8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + (uint)(47));
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16) + (uint)(40));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + (uint)(55));
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + (uint)(48));
        // For the second record, register 5 is this frame+32 address, not register 17. Its source
        // is therefore the 8 bytes copied from 4980736 + 232 into frame+32, and no frame+16
        // staging happens for it.
        ctx->SetS32(5, (int)(ctx->GetS32(29) + 32));
        ctx->SetS32(6, (int)(ctx->GetS32(3) + 232));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(6) + (uint)(7));
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(6));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + (uint)(39));
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + (uint)(32));

        isNull = ctx->GetU64(16) == ctx->GetU64(0);
        // Register 16 is tested again before each record, and the branch chosen follows that fresh
        // test.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(8), ctx->GetU32(16));
        if (!isNull)
        {
            // Register 5 is not reloaded in this branch, so it still holds frame+32 from above.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 2575560ul);
            ctx->SetS32(6, (int)(8));
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(12), ctx->GetU32(18));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(12), ctx->GetU32(18));
        }

        ctx->SetS32(2, (int)(2621440));
        ctx->SetS32(3, (int)(4980736));
        // Register 18 = 2621440 - 14432 for the third record. The lines after it store the second
        // record's 16 frame bytes at structure offsets 56 to 71.
        ctx->SetS32(18, (int)(ctx->GetS32(2) + -14432));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + (uint)(7));
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + (uint)(15));
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + (uint)(8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + (uint)(63));
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16) + (uint)(56));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + (uint)(71));
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16) + (uint)(64));
        // The third record's source is the 8 bytes at 4980736 - 80, staged into frame+16.
        ctx->SetS32(2, (int)(ctx->GetS32(3) + -80));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + (uint)(7));
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + (uint)(23));
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + (uint)(16));

        isNull = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(8), ctx->GetU32(16));
        if (!isNull)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2575664ul);
            ctx->SetS32(6, (int)(8));
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(12), ctx->GetU32(18));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(12), ctx->GetU32(18));
        }

        ctx->SetS32(2, (int)(2621440));
        ctx->SetS32(3, (int)(4980736));
        // Register 18 = 2621440 - 14312 for the fourth record. The third record goes to structure
        // offsets 72 to 87.
        ctx->SetS32(18, (int)(ctx->GetS32(2) + -14312));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + (uint)(7));
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + (uint)(15));
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + (uint)(8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + (uint)(79));
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + (uint)(72));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + (uint)(87));
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(16) + (uint)(80));
        // The fourth record's source is the 8 bytes at 4980736 - 72.
        ctx->SetS32(5, (int)(ctx->GetS32(3) + -72));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + (uint)(7));
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + (uint)(23));
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + (uint)(16));

        isNull = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(8), ctx->GetU32(16));
        if (!isNull)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2575768ul);
            ctx->SetS32(6, (int)(8));
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(12), ctx->GetU32(18));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(12), ctx->GetU32(18));
        }

        ctx->SetS32(3, (int)(4980736));
        ctx->SetS32(2, (int)(2621440));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + (uint)(7));
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + (uint)(15));
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + (uint)(8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + (uint)(95));
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(16) + (uint)(88));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + (uint)(103));
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16) + (uint)(96));
        // Register 18 = 2621440 - 14192 for the fifth record, whose source is the 8 bytes at
        // 4980736 - 64. The fourth record was just stored at offsets 88 to 103.
        ctx->SetS32(18, (int)(ctx->GetS32(2) + -14192));
        ctx->SetS32(8, (int)(ctx->GetS32(3) + -64));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(8) + (uint)(7));
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + (uint)(23));
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + (uint)(16));

        isNull = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(8), ctx->GetU32(16));
        if (!isNull)
        {
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 2575872ul);
            ctx->SetS32(6, (int)(8));
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(12), ctx->GetU32(18));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(12), ctx->GetU32(18));
        }

        ctx->SetS32(2, (int)(4980736));
        // Register 17 now holds 4784128, the base of the nine global slots read below.
        ctx->SetS32(17, (int)(4784128));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 240));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + (uint)(7));
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + (uint)(15));
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + (uint)(8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + (uint)(111));
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + (uint)(104));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + (uint)(119));
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + (uint)(112));
        // The fifth record fills offsets 104 to 119, and offset 124 gets 4980736 + 240 = 4980976.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(124), ctx->GetU32(2));

        // Slot at base+10544: if it reads zero, sub_003C03B0 is called with register 4 = 16. Its
        // register-2 result goes as register 4 to sub_0027B220, and that call's register-2 result
        // is stored in the slot. The slot is read again either way, so register 3 ends up with its
        // current value.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(10544)));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            // Register 17 is set back to the base after each slot, so the next slot address never
            // depends on what the calls leave in it.
            ctx->SetS32(17, (int)(4784128));
        }
        else
        {
            ctx->SetU64(31, 2575956ul);
            ctx->SetS32(4, (int)(16));
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2575964ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B220(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(10544), ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(10544)));
            ctx->SetS32(17, (int)(4784128));
        }

        // Each later slot follows the same pattern, but the previous slot's value is written into
        // its structure field between the read and the test. So field 4 receives slot 10544 here,
        // field 8 receives slot 10548, and so on.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(10548)));
        // A non-zero slot is reused as it is and neither helper runs. Once a slot holds a non-zero
        // result, later calls of this function do not create another.
        bool isCached = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(4), ctx->GetU32(3));
        if (!isCached)
        {
            ctx->SetU64(31, 2575996ul);
            ctx->SetS32(4, (int)(16));
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2576004ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B500(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(10548), ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(10548)));
        ctx->SetS32(17, (int)(4784128));

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(10552)));
        isCached = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(8), ctx->GetU32(3));
        if (!isCached)
        {
            ctx->SetU64(31, 2576036ul);
            ctx->SetS32(4, (int)(16));
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2576044ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B8D8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(10552), ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(10552)));
        ctx->SetS32(17, (int)(4784128));

        // Slots are not visited in address order: 12096 and 12100 are interleaved between the
        // 105xx slots. Field 12 takes slot 10552, field 16 takes 12096, field 20 takes 10560 and
        // field 24 takes 12100.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(12096)));
        isCached = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(12), ctx->GetU32(3));
        if (!isCached)
        {
            ctx->SetU64(31, 2576076ul);
            ctx->SetS32(4, (int)(16));
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2576084ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00280568(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(12096), ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(12096)));
        ctx->SetS32(17, (int)(4784128));

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(10560)));
        isCached = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(16), ctx->GetU32(3));
        if (!isCached)
        {
            ctx->SetU64(31, 2576116ul);
            ctx->SetS32(4, (int)(16));
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2576124ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027C2A8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(10560), ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(10560)));
        ctx->SetS32(17, (int)(4784128));

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(12100)));
        isCached = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(20), ctx->GetU32(3));
        if (!isCached)
        {
            ctx->SetU64(31, 2576156ul);
            ctx->SetS32(4, (int)(16));
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2576164ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00280950(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(12100), ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(12100)));
        ctx->SetS32(17, (int)(4784128));

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(10520)));
        isCached = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(24), ctx->GetU32(3));
        if (!isCached)
        {
            ctx->SetU64(31, 2576196ul);
            // This slot passes 20 as register 4, the next passes 32 and the last passes 140, while
            // the six before pass 16.
            ctx->SetS32(4, (int)(20));
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2576204ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027A020(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(10520), ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(10520)));
        ctx->SetS32(17, (int)(4784128));

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(10524)));
        isCached = ctx->GetU64(2) != ctx->GetU64(0);
        // Field 28 receives slot 10520 and field 32 receives slot 10524; these fields were skipped
        // by the zeroing above.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(28), ctx->GetU32(3));
        if (!isCached)
        {
            ctx->SetU64(31, 2576236ul);
            ctx->SetS32(4, (int)(32));
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2576244ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00272B68(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(10524), ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(10524)));
        ctx->SetS32(17, (int)(4784128));

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(10540)));
        isCached = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(32), ctx->GetU32(3));
        if (!isCached)
        {
            ctx->SetU64(31, 2576276ul);
            ctx->SetS32(4, (int)(140));
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2576284ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00273678(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(10540), ctx->GetU32(2));
        }
        // The last slot's value is read into register 2 instead of register 3 and is stored at
        // field 36 below.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(10540)));

        // Field 0 becomes 1 only after every other field is set. Register 4 for sub_0027B380 is
        // read back from field 4, which holds slot 10544's value.
        ctx->SetS32(3, (int)(1));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(4)));
        ctx->SetS32(5, (int)(4980736));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        // sub_0027B380 also receives register 6 = structure+40, the first record, and register 5 =
        // 4980736 + 256 = 4980992.
        ctx->SetS32(6, (int)(ctx->GetS32(16) + 40));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)(36), ctx->GetU32(2));
        ctx->SetU64(31, 2576324ul);
        ctx->SetS32(5, (int)(ctx->GetS32(5) + 256));
        sub_0027B380(ctx, ram);
        // The structure address is returned in register 2, replacing whatever sub_0027B380 left
        // there.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // The saved registers are reloaded from the same frame offsets used at entry, and only
        // then is the frame released.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(80)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(96)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(64)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)(48)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 112));
        // Control leaves through the dispatcher using the restored register 31, not a direct
        // return.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

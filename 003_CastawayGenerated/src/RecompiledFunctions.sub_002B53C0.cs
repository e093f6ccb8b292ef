/*
 * Sets up an object in emulated memory whose address arrives in register 4, with register 5 as an
 * optional second input, working entirely through the CpuContext register file and the ram byte
 * array. It saves registers 16 to 19 and 31 on the emulated stack and clears the object's fields.
 * It then builds five 16-byte records at offsets 40 to 119 from stack scratch space, and fills
 * offsets 4 to 36 from nine global slots, creating any slot that is still empty. A long chain of
 * calls then runs while the word at offset 0 stays non-zero, and the object address is returned in
 * register 2.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments are read from ctx registers 4 and 5 before either is overwritten. Register 29
    /// serves as the stack pointer into ram, register 31 holds the link value and register 2
    /// carries the result. The C# return carries nothing; control leaves through
    /// RuntimeDispatcher.OnReturn with the restored register 31.
    /// </summary>
    public static void sub_002B53C0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the method returns before register 29 is lowered. On that
        // path this body changes no register and no memory.
        if (RuntimeDispatcher.CheckEntry(2839488u, ctx, ram))
            return;

        // Reserves a 128-byte frame. Every save slot and scratch record below lies within sp+0 to
        // sp+127, and the same 128 is added back just before OnReturn.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -128));
        // Constants are built in two steps, an upper value and then a signed offset. For example,
        // 4980736 + (-2192) gives 4978544, which is the first value stored at object offset 132.
        ctx->SetS32(2, 4980736);
        // Registers 16 to 19 are saved as full 128-bit values at sp+112, sp+96, sp+80 and sp+64,
        // interleaved with other work. The epilogue reloads each from the same slot.
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 112u), ctx->GetVec(16));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + -2192));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 96u), ctx->GetVec(17));
        // Register 16 takes the incoming register 4, the object address, and is the base for every
        // field access below. Adding register 0, the MIPS zero register, makes this a plain copy.
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 80u), ctx->GetVec(18));
        ctx->SetS32(3, 5046272);
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 64u), ctx->GetVec(19));
        ctx->SetS32(4, 5046272);
        // The caller's link in register 31 is saved at sp+48, because every call below loads
        // register 31 with its own link value first.
        Ps2Memory.Write64(ctx, ram, unchecked((uint)ctx->GetU32(29) + 48u), ctx->GetU64(31));
        ctx->SetS32(3, unchecked(ctx->GetS32(3) + -7888));
        // Offset 132 is written twice. It first gets 4978544, then a few steps later 5046272 +
        // (-7888) = 5038384, and only the second value remains.
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 132u), ctx->GetU32(2));
        // Register 19 keeps the incoming register 5, which is only consulted by the sub_00277070
        // test near the end.
        ctx->SetU64(19, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        ctx->SetS32(2, 2883584);
        // Register 17 points at sp+16, the 8-byte source buffer passed as register 5 to most of
        // the sub_00463750 calls below.
        ctx->SetS32(17, unchecked(ctx->GetS32(29) + 16));
        // Register 18 is the word stored at sp+12 of the first record: 2883584 + 1056 = 2884640.
        // Each later record block adds 120 more (1176, 1296, 1416, 1536).
        ctx->SetS32(18, unchecked(ctx->GetS32(2) + 1056));
        ctx->SetS32(8, unchecked(ctx->GetS32(4) + -9920));
        // The LoadDoubleLeft/Right pair reads 8 bytes, which may be unaligned, from 5046272 - 9920
        // = 5036352 into register 2. The left half uses address+7 and the right half uses the
        // base.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, unchecked(ctx->GetU32(8) + 7u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, unchecked(ctx->GetU32(8)));
        // The matching store pair uses sp+23 and sp+16, so the 8 bytes land at sp+16 through
        // sp+23, where register 17 points.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, unchecked(ctx->GetU32(29) + 23u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, unchecked(ctx->GetU32(29) + 16u));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 132u), ctx->GetU32(3));
        // Clears offsets 0 through 24 in steps of 4, and every 8 bytes from 40 through 136.
        // Offsets 28, 32, 36, 124, 132 and 140 are not in this run and are filled later. Offset 0
        // later acts as the gate for the call chain.
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(16)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 4u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 8u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 12u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 16u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 20u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 24u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 48u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 40u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 64u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 56u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 80u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 72u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 96u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 88u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 112u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 104u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 120u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 128u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 136u), ctx->GetU32(0));
        // bc is true when the object address is zero. It is taken before the object address is
        // saved at sp+8, which becomes the third word of the scratch record on both paths.
        bool bc = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(29) + 8u), ctx->GetU32(16));
        // Non-zero object: sub_00463750 gets the record base sp+0 in register 4, the buffer sp+16
        // in register 5 and 8 in register 6. After it returns, register 18 is stored at sp+12.
        if (!bc)
        {
            ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            // Each call site places its own link value in register 31 just before the call. The
            // caller's link stays safe at sp+48.
            ctx->SetU64(31, 2839684ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(29) + 12u), ctx->GetU32(18));
        }
        else
        {
            // Zero object: the call is skipped and the record's first word is cleared instead.
            // Words sp+0, sp+8 and sp+12 are still written on this path.
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(29)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(29) + 12u), ctx->GetU32(18));
        }

        // Second record block. Register 18 becomes 2883584 + 1176 = 2885760, but only after the
        // previous record is copied out of the scratch area.
        ctx->SetS32(2, 2883584);
        ctx->SetS32(3, 5046272);
        ctx->SetS32(18, unchecked(ctx->GetS32(2) + 1176));
        // The 16 bytes at sp+0..sp+15 are loaded as two unaligned doublewords into registers 4 and
        // 6. They are stored at object offsets 40..47 and 48..55, placing the first record into
        // fields zeroed earlier.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, unchecked(ctx->GetU32(29) + 7u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, unchecked(ctx->GetU32(29)));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, unchecked(ctx->GetU32(29) + 15u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, unchecked(ctx->GetU32(29) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, unchecked(ctx->GetU32(16) + 47u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, unchecked(ctx->GetU32(16) + 40u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, unchecked(ctx->GetU32(16) + 55u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, unchecked(ctx->GetU32(16) + 48u));
        // In this block the source buffer is sp+32, not sp+16. The 8 bytes from 5046272 - 9912 =
        // 5036360 are copied there, and the call below leaves register 5 unchanged, so it receives
        // sp+32.
        ctx->SetS32(5, unchecked(ctx->GetS32(29) + 32));
        ctx->SetS32(7, unchecked(ctx->GetS32(3) + -9912));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, unchecked(ctx->GetU32(7) + 7u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, unchecked(ctx->GetU32(7)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, unchecked(ctx->GetU32(29) + 39u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, unchecked(ctx->GetU32(29) + 32u));
        // The object-address test is repeated for every record block, and each block again stores
        // the address at sp+8.
        bool bd = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(29) + 8u), ctx->GetU32(16));
        if (!bd)
        {
            ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 2839788ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(29) + 12u), ctx->GetU32(18));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(29)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(29) + 12u), ctx->GetU32(18));
        }

        // Third block. Register 18 becomes 2884880, and the previous record is copied from
        // sp+0..sp+15 to object offsets 56..71.
        ctx->SetS32(2, 2883584);
        ctx->SetS32(3, 5046272);
        ctx->SetS32(18, unchecked(ctx->GetS32(2) + 1296));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, unchecked(ctx->GetU32(29) + 7u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, unchecked(ctx->GetU32(29)));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, unchecked(ctx->GetU32(29) + 15u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, unchecked(ctx->GetU32(29) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, unchecked(ctx->GetU32(16) + 63u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, unchecked(ctx->GetU32(16) + 56u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, unchecked(ctx->GetU32(16) + 71u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, unchecked(ctx->GetU32(16) + 64u));
        // Source for the third block: 8 bytes from 5046272 - 9904 = 5036368 go to sp+16, which
        // register 17 passes to the call.
        ctx->SetS32(4, unchecked(ctx->GetS32(3) + -9904));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, unchecked(ctx->GetU32(4) + 7u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, unchecked(ctx->GetU32(4)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, unchecked(ctx->GetU32(29) + 23u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, unchecked(ctx->GetU32(29) + 16u));
        bool be = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(29) + 8u), ctx->GetU32(16));
        if (!be)
        {
            ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, 2839892ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(29) + 12u), ctx->GetU32(18));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(29)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(29) + 12u), ctx->GetU32(18));
        }

        // Fourth block. Register 18 becomes 2885000, and the previous record moves to object
        // offsets 72..87.
        ctx->SetS32(2, 2883584);
        ctx->SetS32(3, 5046272);
        ctx->SetS32(18, unchecked(ctx->GetS32(2) + 1416));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, unchecked(ctx->GetU32(29) + 7u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, unchecked(ctx->GetU32(29)));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, unchecked(ctx->GetU32(29) + 15u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, unchecked(ctx->GetU32(29) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, unchecked(ctx->GetU32(16) + 79u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, unchecked(ctx->GetU32(16) + 72u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, unchecked(ctx->GetU32(16) + 87u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, unchecked(ctx->GetU32(16) + 80u));
        // Source for the fourth block: 8 bytes from 5046272 - 24880 = 5021392, again into sp+16.
        ctx->SetS32(6, unchecked(ctx->GetS32(3) + -24880));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, unchecked(ctx->GetU32(6) + 7u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, unchecked(ctx->GetU32(6)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, unchecked(ctx->GetU32(29) + 23u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, unchecked(ctx->GetU32(29) + 16u));
        bool bf = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(29) + 8u), ctx->GetU32(16));
        if (!bf)
        {
            ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, 2839996ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(29) + 12u), ctx->GetU32(18));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(29)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(29) + 12u), ctx->GetU32(18));
        }

        // Fifth block. Register 18 becomes 2885120, and the previous record moves to object
        // offsets 88..103.
        ctx->SetS32(2, 2883584);
        ctx->SetS32(3, 5046272);
        ctx->SetS32(18, unchecked(ctx->GetS32(2) + 1536));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, unchecked(ctx->GetU32(29) + 7u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, unchecked(ctx->GetU32(29)));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, unchecked(ctx->GetU32(29) + 15u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, unchecked(ctx->GetU32(29) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, unchecked(ctx->GetU32(16) + 95u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, unchecked(ctx->GetU32(16) + 88u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, unchecked(ctx->GetU32(16) + 103u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, unchecked(ctx->GetU32(16) + 96u));
        // Source for the fifth block: 5046272 - 28408 = 5017864. In its call branch, register 5 is
        // set before register 4; both are ready before the call, so the order does not matter.
        ctx->SetS32(2, unchecked(ctx->GetS32(3) + -28408));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, unchecked(ctx->GetU32(2) + 7u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, unchecked(ctx->GetU32(2)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, unchecked(ctx->GetU32(29) + 23u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, unchecked(ctx->GetU32(29) + 16u));
        bool bg = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(29) + 8u), ctx->GetU32(16));
        if (!bg)
        {
            ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 2840100ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(29) + 12u), ctx->GetU32(18));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(29)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(29) + 12u), ctx->GetU32(18));
        }

        // Register 18 becomes 5046272 and is not written again in this method; the final
        // sub_00279B18 argument is derived from it. Register 17 becomes 4784128, the base of the
        // global slots read below.
        ctx->SetS32(2, 5046272);
        ctx->SetU64(18, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(17, 4784128);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, unchecked(ctx->GetU32(29) + 7u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, unchecked(ctx->GetU32(29)));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, unchecked(ctx->GetU32(29) + 15u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, unchecked(ctx->GetU32(29) + 8u));
        // The fifth record is copied to offsets 104..119. This completes five consecutive 16-byte
        // records starting at offset 40.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, unchecked(ctx->GetU32(16) + 111u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, unchecked(ctx->GetU32(16) + 104u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, unchecked(ctx->GetU32(16) + 119u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, unchecked(ctx->GetU32(16) + 112u));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + -9896));
        // Offset 124 gets 5046272 - 9896 = 5036376. It is read back into register 7 for the two
        // conditional calls near the end.
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 124u), ctx->GetU32(2));
        // Slot pattern, repeated for nine slots: read the word at 4784128 plus an offset. If it is
        // zero, call sub_003C03B0 with a count in register 4, pass its register-2 result as
        // register 4 to a second routine, and store that routine's result in the slot. Here the
        // slot is 4784128 + 10544 = 4794672, the count is 16, the routine is sub_0027B220 and the
        // target is object offset 4.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(17) + 10544u)));
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            // Register 17 is reset to 4784128 on both paths, so the next slot address comes from
            // that base whatever the calls left in it.
            ctx->SetS32(17, 4784128);
        }
        else
        {
            // Empty-slot path. After the store, the slot is read back into register 3, so both
            // paths leave the slot value in register 3 for the copy into the object.
            ctx->SetU64(31, 2840188ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2840196ul);
            ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            sub_0027B220(ctx, ram);
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(17) + 10544u), ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(17) + 10544u)));
            ctx->SetS32(17, 4784128);
        }

        // The second slot, 10548, is read before offset 4 receives the first slot's value. bh is
        // true when the slot already holds a value, and the creation branch runs only when it does
        // not.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(17) + 10548u)));
        bool bh = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 4u), ctx->GetU32(3));
        if (!bh)
        {
            ctx->SetU64(31, 2840228ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2840236ul);
            ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            sub_0027B500(ctx, ram);
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(17) + 10548u), ctx->GetU32(2));
        }

        // The same pattern continues with count 16 each time. Slots and targets are 10548 to
        // offset 8 via sub_0027B500, 10552 to 12 via sub_0027B8D8, 12096 to 16 via sub_00280568,
        // 10560 to 20 via sub_0027C2A8, and 12100 to 24 via sub_00280950.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(17) + 10548u)));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(17) + 10552u)));
        bool bi = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 8u), ctx->GetU32(3));
        if (!bi)
        {
            ctx->SetU64(31, 2840268ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2840276ul);
            ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            sub_0027B8D8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(17) + 10552u), ctx->GetU32(2));
        }

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(17) + 10552u)));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(17) + 12096u)));
        bool bj = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 12u), ctx->GetU32(3));
        if (!bj)
        {
            ctx->SetU64(31, 2840308ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2840316ul);
            ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            sub_00280568(ctx, ram);
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(17) + 12096u), ctx->GetU32(2));
        }

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(17) + 12096u)));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(17) + 10560u)));
        bool bk = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 16u), ctx->GetU32(3));
        if (!bk)
        {
            ctx->SetU64(31, 2840348ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2840356ul);
            ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            sub_0027C2A8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(17) + 10560u), ctx->GetU32(2));
        }

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(17) + 10560u)));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(17) + 12100u)));
        bool bl = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 20u), ctx->GetU32(3));
        if (!bl)
        {
            ctx->SetU64(31, 2840388ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2840396ul);
            ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            sub_00280950(ctx, ram);
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(17) + 12100u), ctx->GetU32(2));
        }

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(17) + 12100u)));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(17) + 10520u)));
        bool bm = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 24u), ctx->GetU32(3));
        if (!bm)
        {
            ctx->SetU64(31, 2840428ul);
            // Slot 10520 uses count 20 and sub_0027A020. Its value lands at offset 28, which must
            // be non-zero before sub_0027A1D0 runs near the end.
            ctx->SetS32(4, 20);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2840436ul);
            ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            sub_0027A020(ctx, ram);
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(17) + 10520u), ctx->GetU32(2));
        }

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(17) + 10520u)));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(17) + 10524u)));
        bool bn = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 28u), ctx->GetU32(3));
        if (!bn)
        {
            ctx->SetU64(31, 2840468ul);
            // Slot 10524 uses count 32 and sub_00272B68, and its value goes to offset 32.
            ctx->SetS32(4, 32);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2840476ul);
            ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            sub_00272B68(ctx, ram);
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(17) + 10524u), ctx->GetU32(2));
        }

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(17) + 10524u)));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(17) + 10540u)));
        bool bo = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 32u), ctx->GetU32(3));
        if (!bo)
        {
            ctx->SetU64(31, 2840508ul);
            // Slot 10540 uses count 140 and sub_00273678. Its value is stored at offset 36 among
            // the setup steps of the first chained call.
            ctx->SetS32(4, 140);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2840516ul);
            ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            sub_00273678(ctx, ram);
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(17) + 10540u), ctx->GetU32(2));
        }

        // Setup for the first sub_0027B380 call. Register 4 is the offset-4 pointer and register 5
        // is 5046272 - 9880 = 5036392.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(17) + 10540u)));
        ctx->SetS32(3, 1);
        ctx->SetS32(5, 5046272);
        // Register 17 becomes object + 40, the first record. It is passed as register 6 to both
        // sub_0027B380 calls.
        ctx->SetS32(17, unchecked(ctx->GetS32(16) + 40));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 4u)));
        ctx->SetS32(5, unchecked(ctx->GetS32(5) + -9880));
        // Writing 1 to offset 0, which was zeroed at the start, turns on the gated calls below.
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(16)), ctx->GetU32(3));
        ctx->SetU64(6, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(31, 2840560ul);
        // Offset 36 receives slot 10540's value, the last of the pointer fields at 4 to 36.
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 36u), ctx->GetU32(2));
        sub_0027B380(ctx, ram);
        ctx->SetS32(3, 5046272);
        // From here, each step re-reads offset 0 from memory and makes its call only if the word
        // is non-zero. A callee that clears it therefore stops every later gated call, while the
        // register-5 setup still runs.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16))));
        bool bp = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, unchecked(ctx->GetS32(3) + -9864));
        if (!bp)
        {
            // The second sub_0027B380 call reuses the offset-4 pointer and the first record, with
            // 5046272 - 9864 = 5036408.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 4u)));
            ctx->SetU64(31, 2840588ul);
            ctx->SetU64(6, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            sub_0027B380(ctx, ram);
        }

        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16))));
        bool bq = ctx->GetU64(3) == ctx->GetU64(0);
        // Three sub_0027B660 calls follow, each with the offset-8 pointer in register 4 and the
        // second record (object + 56) in register 6. This one uses 5046272 - 9848 = 5036424.
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + -9848));
        if (!bq)
        {
            // Register 4 is re-read from offset 8 for every call, so each call receives the
            // field's current content.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 8u)));
            ctx->SetU64(31, 2840616ul);
            ctx->SetS32(6, unchecked(ctx->GetS32(16) + 56));
            sub_0027B660(ctx, ram);
        }

        ctx->SetS32(2, 4849664);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16))));
        bool br = ctx->GetU64(3) == ctx->GetU64(0);
        // This call's register 5 is read from memory. The address is 4849664 plus 4294940796,
        // which wraps as a 32-bit sum to 4849664 - 26500 = 4823164.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(2) + 4294940796u)));
        if (!br)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 8u)));
            ctx->SetU64(31, 2840644ul);
            ctx->SetS32(6, unchecked(ctx->GetS32(16) + 56));
            sub_0027B660(ctx, ram);
        }

        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16))));
        bool bs = ctx->GetU64(3) == ctx->GetU64(0);
        // The third sub_0027B660 call uses 5046272 - 9824 = 5036448.
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + -9824));
        if (!bs)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 8u)));
            ctx->SetU64(31, 2840672ul);
            ctx->SetS32(6, unchecked(ctx->GetS32(16) + 56));
            sub_0027B660(ctx, ram);
        }

        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16))));
        bool bt = ctx->GetU64(3) == ctx->GetU64(0);
        // A run of 34 sub_0027BA38 calls begins, each with the offset-12 pointer and the third
        // record (object + 72). Only register 5 changes, from 5036464 here to 5037024 in the last
        // step. It steps by 16, except by 24 between offsets -9792 and -9696.
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + -9808));
        if (!bt)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 12u)));
            ctx->SetU64(31, 2840700ul);
            ctx->SetS32(6, unchecked(ctx->GetS32(16) + 72));
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16))));
        bool bu = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + -9792));
        if (!bu)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 12u)));
            ctx->SetU64(31, 2840728ul);
            ctx->SetS32(6, unchecked(ctx->GetS32(16) + 72));
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16))));
        bool bv = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + -9768));
        if (!bv)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 12u)));
            ctx->SetU64(31, 2840756ul);
            ctx->SetS32(6, unchecked(ctx->GetS32(16) + 72));
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16))));
        bool bw = ctx->GetU64(3) == ctx->GetU64(0);
        // One of the 24-byte steps: 5046272 - 9744 = 5036528, which is 24 above the previous
        // call's value.
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + -9744));
        if (!bw)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 12u)));
            ctx->SetU64(31, 2840784ul);
            ctx->SetS32(6, unchecked(ctx->GetS32(16) + 72));
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16))));
        bool bx = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + -9720));
        if (!bx)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 12u)));
            ctx->SetU64(31, 2840812ul);
            ctx->SetS32(6, unchecked(ctx->GetS32(16) + 72));
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16))));
        bool by = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + -9696));
        if (!by)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 12u)));
            ctx->SetU64(31, 2840840ul);
            ctx->SetS32(6, unchecked(ctx->GetS32(16) + 72));
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16))));
        bool bz = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + -9680));
        if (!bz)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 12u)));
            ctx->SetU64(31, 2840868ul);
            ctx->SetS32(6, unchecked(ctx->GetS32(16) + 72));
            sub_0027BA38(ctx, ram);
        }

        // Another gated step. Offset 0 is read fresh, and register 5 is 5046272 - 9664 = 5036608,
        // 16 above the previous value.
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16))));
        bool ca = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + -9664));
        if (!ca)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 12u)));
            ctx->SetU64(31, 2840896ul);
            ctx->SetS32(6, unchecked(ctx->GetS32(16) + 72));
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16))));
        bool cb = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + -9648));
        if (!cb)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 12u)));
            ctx->SetU64(31, 2840924ul);
            ctx->SetS32(6, unchecked(ctx->GetS32(16) + 72));
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16))));
        bool cc = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + -9632));
        if (!cc)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 12u)));
            ctx->SetU64(31, 2840952ul);
            ctx->SetS32(6, unchecked(ctx->GetS32(16) + 72));
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16))));
        bool cd = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + -9616));
        if (!cd)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 12u)));
            ctx->SetU64(31, 2840980ul);
            ctx->SetS32(6, unchecked(ctx->GetS32(16) + 72));
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16))));
        bool ce = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + -9600));
        if (!ce)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 12u)));
            ctx->SetU64(31, 2841008ul);
            ctx->SetS32(6, unchecked(ctx->GetS32(16) + 72));
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16))));
        bool cf = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + -9584));
        if (!cf)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 12u)));
            ctx->SetU64(31, 2841036ul);
            ctx->SetS32(6, unchecked(ctx->GetS32(16) + 72));
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16))));
        bool cg = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + -9568));
        if (!cg)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 12u)));
            ctx->SetU64(31, 2841064ul);
            ctx->SetS32(6, unchecked(ctx->GetS32(16) + 72));
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16))));
        bool ch = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + -9552));
        if (!ch)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 12u)));
            ctx->SetU64(31, 2841092ul);
            ctx->SetS32(6, unchecked(ctx->GetS32(16) + 72));
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16))));
        bool ci = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + -9536));
        if (!ci)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 12u)));
            ctx->SetU64(31, 2841120ul);
            ctx->SetS32(6, unchecked(ctx->GetS32(16) + 72));
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16))));
        bool cj = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + -9520));
        if (!cj)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 12u)));
            ctx->SetU64(31, 2841148ul);
            ctx->SetS32(6, unchecked(ctx->GetS32(16) + 72));
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16))));
        bool ck = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + -9504));
        if (!ck)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 12u)));
            ctx->SetU64(31, 2841176ul);
            ctx->SetS32(6, unchecked(ctx->GetS32(16) + 72));
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16))));
        bool cl = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + -9488));
        if (!cl)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 12u)));
            ctx->SetU64(31, 2841204ul);
            ctx->SetS32(6, unchecked(ctx->GetS32(16) + 72));
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16))));
        bool cm = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + -9472));
        if (!cm)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 12u)));
            ctx->SetU64(31, 2841232ul);
            ctx->SetS32(6, unchecked(ctx->GetS32(16) + 72));
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16))));
        bool cn = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + -9456));
        if (!cn)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 12u)));
            ctx->SetU64(31, 2841260ul);
            ctx->SetS32(6, unchecked(ctx->GetS32(16) + 72));
            sub_0027BA38(ctx, ram);
        }

        // Register 5 here is 5046272 - 9440 = 5036832. Registers 4 and 6 are reloaded in the same
        // way as in every other step of the run.
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16))));
        bool co = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + -9440));
        if (!co)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 12u)));
            ctx->SetU64(31, 2841288ul);
            ctx->SetS32(6, unchecked(ctx->GetS32(16) + 72));
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16))));
        bool cp = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + -9424));
        if (!cp)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 12u)));
            ctx->SetU64(31, 2841316ul);
            ctx->SetS32(6, unchecked(ctx->GetS32(16) + 72));
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16))));
        bool cq = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + -9408));
        if (!cq)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 12u)));
            ctx->SetU64(31, 2841344ul);
            ctx->SetS32(6, unchecked(ctx->GetS32(16) + 72));
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16))));
        bool cr = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + -9392));
        if (!cr)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 12u)));
            ctx->SetU64(31, 2841372ul);
            ctx->SetS32(6, unchecked(ctx->GetS32(16) + 72));
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16))));
        bool cs = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + -9376));
        if (!cs)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 12u)));
            ctx->SetU64(31, 2841400ul);
            ctx->SetS32(6, unchecked(ctx->GetS32(16) + 72));
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16))));
        bool ct = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + -9360));
        if (!ct)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 12u)));
            ctx->SetU64(31, 2841428ul);
            ctx->SetS32(6, unchecked(ctx->GetS32(16) + 72));
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16))));
        bool cu = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + -9344));
        if (!cu)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 12u)));
            ctx->SetU64(31, 2841456ul);
            ctx->SetS32(6, unchecked(ctx->GetS32(16) + 72));
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16))));
        bool cv = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + -9328));
        if (!cv)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 12u)));
            ctx->SetU64(31, 2841484ul);
            ctx->SetS32(6, unchecked(ctx->GetS32(16) + 72));
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16))));
        bool cw = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + -9312));
        if (!cw)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 12u)));
            ctx->SetU64(31, 2841512ul);
            ctx->SetS32(6, unchecked(ctx->GetS32(16) + 72));
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16))));
        bool cx = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + -9296));
        if (!cx)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 12u)));
            ctx->SetU64(31, 2841540ul);
            ctx->SetS32(6, unchecked(ctx->GetS32(16) + 72));
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16))));
        bool cy = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + -9280));
        if (!cy)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 12u)));
            ctx->SetU64(31, 2841568ul);
            ctx->SetS32(6, unchecked(ctx->GetS32(16) + 72));
            sub_0027BA38(ctx, ram);
        }

        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16))));
        bool cz = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + -9264));
        if (!cz)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 12u)));
            ctx->SetU64(31, 2841596ul);
            ctx->SetS32(6, unchecked(ctx->GetS32(16) + 72));
            sub_0027BA38(ctx, ram);
        }

        // Last step of the sub_0027BA38 run, with 5046272 - 9248 = 5037024.
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16))));
        bool da = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + -9248));
        if (!da)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 12u)));
            ctx->SetU64(31, 2841624ul);
            ctx->SetS32(6, unchecked(ctx->GetS32(16) + 72));
            sub_0027BA38(ctx, ram);
        }

        // This gated block also needs a non-zero offset-28 pointer (slot 10520) before it calls
        // sub_0027A1D0 with 5046272 - 9232 = 5037040.
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16))));
        bool db = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + -9232));
        // reload records whether offset 0 must be read again before the next test. It becomes
        // false only when the flag was set but offset 28 is zero. On that path no call ran,
        // register 3 still holds the non-zero flag, and register 2 was already set to 5046272.
        bool reload = true;
        if (!db)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 28u)));
            bool dc = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 5046272);
            if (dc)
            {
                reload = false;
            }
            else
            {
                // Register 6 combines a high constant with the low bits 52382. Register 7 is
                // offset 124 (5036376), and register 8 is zero.
                ctx->SetS32(6, -1471021056);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 124u)));
                ctx->SetU64(6, unchecked(ctx->GetU64(6) | 52382ul));
                ctx->SetU64(31, 2841672ul);
                // Adding register 0 to itself clears register 8.
                ctx->SetU64(8, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                sub_0027A1D0(ctx, ram);
            }
        }

        if (reload)
        {
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16))));
        }

        // The next gated call uses 5046272 - 9216 = 5037056. It also needs the offset-36 pointer
        // (slot 10540) to be non-zero, and it leaves register 8 unset.
        bool dd = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, unchecked(ctx->GetS32(2) + -9216));
        if (!dd)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 36u)));
            bool de = ctx->GetU64(4) == ctx->GetU64(0);
            // Register 6 is set before the inner test, but it is only used if sub_0027ADE8 runs,
            // after the low bits 62296 are ORed in.
            ctx->SetS32(6, 716111872);
            if (!de)
            {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 124u)));
                ctx->SetU64(31, 2841712ul);
                ctx->SetU64(6, unchecked(ctx->GetU64(6) | 62296ul));
                sub_0027ADE8(ctx, ram);
            }
        }

        // This runs only when the incoming second argument, kept in register 19, is non-zero, and
        // it does not depend on offset 0. sub_00277070 gets 43 in register 5 and the word at
        // 5308416 + 20256 = 5328672 in register 4.
        bool df = ctx->GetU64(19) == ctx->GetU64(0);
        ctx->SetS32(2, 5308416);
        if (!df)
        {
            ctx->SetS32(5, 43);
            ctx->SetU64(31, 2841732ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(2) + 20256u)));
            sub_00277070(ctx, ram);
        }

        // This call runs on every path. sub_00279B18 gets 5046272 - 9896 = 5036376, the same value
        // stored at offset 124.
        ctx->SetU64(31, 2841740ul);
        ctx->SetS32(4, unchecked(ctx->GetS32(18) + -9896));
        sub_00279B18(ctx, ram);
        // Offset 140, the last field written, holds sub_00279B18's register-2 result.
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 140u), ctx->GetU32(2));
        // The object address becomes the result in register 2 before the saved registers are
        // reloaded.
        ctx->SetU64(2, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        // The vectors are reloaded in a different order from the saves. Each slot goes back into
        // the register that was saved there, so the order does not matter.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 96u)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 112u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 80u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 64u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)ctx->GetU32(29) + 48u)));
        // The frame is released only after the reloads, because they address the slots relative to
        // register 29. Control then continues through OnReturn using the caller's link value
        // restored into register 31.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 128));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

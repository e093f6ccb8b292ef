/*
 * Initializes the object whose address arrives in register 4 and returns that same address in
 * register 2, working on the emulated PS2 register file and RAM. It saves registers 16–18 and 31
 * in a 112-byte stack frame and keeps the object address in register 16. It clears the object's
 * fields, then builds five 16-byte records on the stack and copies them to offsets 40–119. Each
 * record is an 8-byte static constant passed through sub_00463750, followed by the object address
 * and a per-record constant. It then fills the words at offsets 4–36 from nine global slots under
 * 0x490000, creating any empty slot on first use, sets a few flags, and calls sub_002A4FC8 on the
 * object before restoring the frame.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments and results pass only through ctx registers: register 4 holds the object address
    /// on entry and register 2 holds it on exit. The stack frame spans sp+0 to sp+111, and the
    /// scratch records use sp+0 to sp+39.
    /// </summary>
    public static unsafe void sub_002A4B60(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled entry to 0x2A4B60, the method returns at
        // once without touching the frame or the object.
        if (RuntimeDispatcher.CheckEntry(0x2A4B60, ctx, ram)) return;
        // Reserves 112 bytes. The 128-bit saves of registers 16–18 at sp+64..111 and of register
        // 31 at sp+48 must happen before those registers are reused below.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        ctx->SetS32(2, 0x4C0000);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(16));
        ctx->SetS32(3, 0x4B0000);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(17));
        // Register 16 keeps the object address for the whole body, and every field store below is
        // relative to it.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(18));
        ctx->SetS32(2, ctx->GetS32(2) + -2192);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetU64(31));
        ctx->SetS32(3, ctx->GetS32(3) + -3272);
        // The words written here at +132 and +140 are overwritten at 34–35, so only the later
        // values (0x4CE4A0 at +132 and 0x4CE438 at +140) remain.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 132), ctx->GetU32(2));
        ctx->SetS32(4, 0x4D0000);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 140), ctx->GetU32(3));
        ctx->SetS32(5, 0x4D0000);
        ctx->SetS32(6, 0x4D0000);
        ctx->SetS32(4, ctx->GetS32(4) + -7112);
        // 0x4D0000 + -17928 = 0x4CB9F8. The left/right load and store pairs copy 8 bytes from
        // there to sp+16..23 without needing 8-byte alignment on either side.
        ctx->SetS32(9, ctx->GetS32(6) + -17928);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(9) + 7));
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)ctx->GetU32(9));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(29) + 23));
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(29) + 16));
        ctx->SetS32(5, ctx->GetS32(5) + -7008);
        ctx->SetS32(2, 0x2C0000);
        // Computed as 0x4D0000 - 7112 = 0x4CE438 for +140 and 0x4D0000 - 7008 = 0x4CE4A0 for +132.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 140), ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 132), ctx->GetU32(5));
        // Register 18 holds the word that goes into sp+12 for the first record: 0x2C0000 - 12712 =
        // 0x2BCE58. Each later record uses a value 120 higher, 0x2BCED0, 0x2BCF48, 0x2BCFC0 and
        // 0x2BD038, set at 77, 117, 141 and 173.
        ctx->SetS32(18, ctx->GetS32(2) + -12712);
        // Clears offset 0 and a spread of words between +4 and +164 before any of them are filled.
        // Words at +4..+36 and +40..+119 get their final values later in this method.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16), ctx->GetU32(0));
        ctx->SetS32(17, ctx->GetS32(29) + 16);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 16), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 20), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 24), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 48), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 40), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 64), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 56), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 80), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 72), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 96), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 88), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 112), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 104), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 120), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 128), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 136), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 164), ctx->GetU32(0));
        // The null test is taken before the store to sp+8. That store runs on both paths, so sp+8
        // holds the object address in every record.
        bool b16 = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(16));
        // For a non-null object, sp+0..7 is produced by sub_00463750 with register 4 = sp,
        // register 5 = the 8-byte source on the stack, and register 6 = 8. For a null object, only
        // the word at sp+0 is set to zero instead.
        if (!b16)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // Register 31 is loaded with the guest address following the call, so the callee's
            // return goes through the dispatcher consistently.
            ctx->SetU64(31, 0x2A4C38); // return address
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(18));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(18));
        }
        ctx->SetS32(2, 0x2C0000);
        ctx->SetS32(3, 0x4D0000);
        ctx->SetS32(18, ctx->GetS32(2) + -12592);
        // Copies the assembled 16-byte stack record (sp+0..15) into the object at +40..55 as two
        // unaligned doublewords.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(29) + 7));
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(29) + 15));
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(29) + 8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(16) + 47));
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(16) + 40));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(16) + 55));
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(16) + 48));
        // Register 5 is left pointing at sp+32 and is not reset before the second call, so that
        // call reads the constant copied here from 0x4CBA00 (0x4D0000 - 17920).
        ctx->SetS32(5, ctx->GetS32(29) + 32);
        ctx->SetS32(6, ctx->GetS32(3) + -17920);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(6) + 7));
        Ps2Memory.LoadDoubleRight(ctx, ram, 9, (uint)ctx->GetU32(6));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(29) + 39));
        Ps2Memory.StoreDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(29) + 32));
        // Repeats the same null test of register 16 for the second record. sp+8 is rewritten
        // because the call may have overwritten sp+0..15.
        bool b41 = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(16));
        if (!b41)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x2A4CA0); // return address
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(18));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(18));
        }
        ctx->SetS32(3, 0x4D0000);
        ctx->SetS32(2, 0x2C0000);
        // Copies the second record to +56..71. Its last word is 0x2BCED0 from register 18.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(29) + 7));
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(29) + 15));
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(29) + 8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(16) + 63));
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(16) + 56));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(16) + 71));
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(16) + 64));
        // Prepares the third record: register 18 becomes 0x2BCF48, and 8 bytes from 0x4CBA08
        // (0x4D0000 - 17912) go to sp+16, the buffer that register 17 points at.
        ctx->SetS32(18, ctx->GetS32(2) + -12472);
        ctx->SetS32(8, ctx->GetS32(3) + -17912);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(8) + 7));
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)ctx->GetU32(8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(29) + 23));
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(29) + 16));
        bool b79 = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(16));
        if (!b79)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x2A4D08); // return address
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(18));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(18));
        }
        ctx->SetS32(2, 0x2C0000);
        ctx->SetS32(3, 0x4D0000);
        ctx->SetS32(18, ctx->GetS32(2) + -12352);
        // Stores the third record at +72..87.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(29) + 7));
        Ps2Memory.LoadDoubleRight(ctx, ram, 9, (uint)ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(29) + 15));
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(29) + 8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (uint)(ctx->GetU32(16) + 79));
        Ps2Memory.StoreDoubleRight(ctx, ram, 9, (uint)(ctx->GetU32(16) + 72));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(16) + 87));
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(16) + 80));
        // Source for the fourth record: 0x4D0000 - 24880 = 0x4C9ED0, copied to sp+16.
        ctx->SetS32(2, ctx->GetS32(3) + -24880);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(2) + 7));
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)ctx->GetU32(2));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(29) + 23));
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(29) + 16));
        bool b117 = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(16));
        if (!b117)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x2A4D70); // return address
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(18));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(18));
        }
        ctx->SetS32(2, 0x2C0000);
        ctx->SetS32(3, 0x4D0000);
        ctx->SetS32(18, ctx->GetS32(2) + -12232);
        // Stores the fourth record at +88..103.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(29) + 7));
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(29) + 15));
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(29) + 8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(16) + 95));
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(16) + 88));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(16) + 103));
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(16) + 96));
        // Source for the fifth record: 0x4D0000 - 28408 = 0x4C9108, copied to sp+16.
        ctx->SetS32(4, ctx->GetS32(3) + -28408);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(4) + 7));
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)ctx->GetU32(4));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(29) + 23));
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(29) + 16));
        bool b155 = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(16));
        if (!b155)
        {
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x2A4DD8); // return address
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(18));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(18));
        }
        ctx->SetS32(2, 0x4D0000);
        // From here on, register 17 stops pointing at the stack buffer and becomes the 0x490000
        // base for the global slots.
        ctx->SetS32(17, 0x490000);
        ctx->SetS32(2, ctx->GetS32(2) + -17904);
        // Stores the fifth record at +104..119.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(29) + 7));
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(29) + 15));
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(29) + 8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(16) + 111));
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(16) + 104));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(16) + 119));
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(16) + 112));
        // Stores 0x4D0000 - 17904 = 0x4CBA10 at +124, the 8-byte step after the constant used for
        // the third record.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 124), ctx->GetU32(2));
        // Slot at 0x490000 + 10544 = 0x492930. A zero word means the slot is empty. In that case
        // sub_003C03B0 runs with register 4 = 16, its register-2 result is passed to sub_0027B220,
        // and that second call's register-2 result is stored into the slot.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10544)));
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x2A4E2C); // return address
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x2A4E34); // return address
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B220(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 10544), ctx->GetU32(2));
            // Reloads the slot from memory rather than reusing register 2, so the field gets
            // whatever the slot holds after creation.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10544)));
        }
        // The base is recomputed before each slot, so it does not depend on register 17 surviving
        // the calls above.
        ctx->SetS32(17, 0x490000);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10548)));
        bool b212 = ctx->GetU64(2) == ctx->GetU64(0);
        // The first slot's value goes to +4. Each later slot is written one word higher: 10548→+8,
        // 10552→+12, 12096→+16, 10560→+20, 12100→+24, 10520→+28, 10524→+32, 10540→+36.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetU32(3));
        if (b212)
        {
            // Same create-on-empty step as the first slot, but the second call is sub_0027B500.
            // Only the second call changes from slot to slot; the first call and its argument of
            // 16 stay the same for the first six slots.
            ctx->SetU64(31, 0x2A4E54); // return address
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x2A4E5C); // return address
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B500(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 10548), ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10548)));
        ctx->SetS32(17, 0x490000);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10552)));
        bool b225 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(3));
        if (b225)
        {
            ctx->SetU64(31, 0x2A4E7C); // return address
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x2A4E84); // return address
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B8D8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 10552), ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10552)));
        ctx->SetS32(17, 0x490000);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12096)));
        bool b238 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12), ctx->GetU32(3));
        if (b238)
        {
            ctx->SetU64(31, 0x2A4EA4); // return address
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x2A4EAC); // return address
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00280568(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 12096), ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12096)));
        ctx->SetS32(17, 0x490000);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10560)));
        bool b251 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 16), ctx->GetU32(3));
        if (b251)
        {
            ctx->SetU64(31, 0x2A4ECC); // return address
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x2A4ED4); // return address
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027C2A8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 10560), ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10560)));
        ctx->SetS32(17, 0x490000);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12100)));
        bool b264 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 20), ctx->GetU32(3));
        if (b264)
        {
            ctx->SetU64(31, 0x2A4EF4); // return address
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x2A4EFC); // return address
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00280950(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 12100), ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12100)));
        ctx->SetS32(17, 0x490000);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10520)));
        bool b277 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 24), ctx->GetU32(3));
        if (b277)
        {
            // For slot 10520 the value passed in register 4 to sub_003C03B0 is 20 rather than 16.
            ctx->SetU64(31, 0x2A4F1C); // return address
            ctx->SetS32(4, 20);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x2A4F24); // return address
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027A020(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 10520), ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10520)));
        ctx->SetS32(17, 0x490000);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10524)));
        bool b290 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 28), ctx->GetU32(3));
        if (b290)
        {
            ctx->SetU64(31, 0x2A4F44); // return address
            // For slot 10524 the value passed to sub_003C03B0 is 32.
            ctx->SetS32(4, 32);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x2A4F4C); // return address
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00272B68(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 10524), ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10524)));
        ctx->SetS32(17, 0x490000);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10540)));
        bool b303 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 32), ctx->GetU32(3));
        if (b303)
        {
            ctx->SetU64(31, 0x2A4F6C); // return address
            // For slot 10540 the value passed to sub_003C03B0 is 140, and sub_00273678 then
            // receives that result.
            ctx->SetS32(4, 140);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x2A4F74); // return address
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00273678(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 10540), ctx->GetU32(2));
        }
        // The last slot is read into register 2, not register 3, because register 3 is set to 1
        // next for the flag stores.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 10540)));
        ctx->SetS32(3, 1);
        // Sets +152 and +0 to 1. The word at 0 was cleared at the start, so it is 1 only after
        // every field above has been filled.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 152), ctx->GetU32(3));
        ctx->SetS32(5, 0x4A0000);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 36), ctx->GetU32(2));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 144), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 148), ctx->GetU32(0));
        // The uint sum wraps: 0x4A0000 + 0xFFFF9800 gives 0x499800. This clears a global word
        // outside the object.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 4294940672), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 168), ctx->GetU32(0));
        ctx->SetU64(31, 0x2A4FAC); // return address
        // The +160 store comes after register 31 is set and before the call, so it finishes before
        // sub_002A4FC8 runs.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 160), ctx->GetU32(0));
        // sub_002A4FC8 receives the object address in register 4, set at 351.
        sub_002A4FC8(ctx, ram);
        // The object address is returned in register 2. It is read from register 16 before the
        // saved registers are restored.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // Restores registers 16–18 and 31 from the slots written on entry. The stack pointer must
        // still hold its lowered value here, so the frame is popped only afterward.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        // Hands control back to the dispatcher with the restored register 31 as the guest return
        // address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}

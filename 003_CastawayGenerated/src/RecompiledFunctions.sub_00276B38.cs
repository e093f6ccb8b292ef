/*
 * Initializes an object whose address arrives in register 4 and returns that same address in
 * register 2. It first zeroes header words and builds five 16-byte records in a stack staging
 * area, copying each one into the object at offsets 40, 56, 72, 88 and 104. It then fills the
 * pointer fields at offsets 4 through 36 from nine global slots at base 4784128, creating a slot's
 * value through a pair of calls the first time that slot is zero. Next it makes a few calls that
 * depend on the word at offset 0 and on fields just set. Finally it zeroes offsets 136 through
 * 551. Register 16 holds the object throughout, and registers 16–18 and 31 are kept in a 112-byte
 * stack frame so they can be restored before OnReturn.
 */
namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        public static unsafe void sub_00276B38(Castaway.Core.CpuContext* ctx, byte* ram) {
        // When the dispatcher reports that it handled entry at this address, the method returns
        // before building its frame or touching the object.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x00276b38, ctx, ram)) { return; }
        // Register 29 acts as the stack pointer, and this reserves a 112-byte frame that the
        // matching +112 releases at the end. Stack offsets 0–15 hold the staging record, 16–23 and
        // 32–39 are eight-byte scratch copies, 48 holds the saved return address, and 64, 80 and
        // 96 hold saved registers.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        ctx->SetS32(2, 4980736);
        // Saving the full 128-bit registers 16–18 lets the method use them across its calls and
        // still hand them back unchanged on exit.
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + -2192);
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        // Register 16 keeps the object address for the whole method, and every field access below
        // is relative to it.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        ctx->SetS32(3, 4980736);
        // Register 31 has to be saved because every call site below overwrites it with its own
        // return address.
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        ctx->SetS32(4, 4980736);
        // Offset 132 first gets 4980736 - 2192, but that value is overwritten with 4980736 + 21608
        // a few steps later, before any call or read. Only the second value remains.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(2));
        ctx->SetS32(3, ctx->GetS32(3) + 21608);
        ctx->SetS32(2, 2621440);
        // Register 17 points at the stack scratch slot at offset 16. Most record builds pass this
        // address as their second argument.
        ctx->SetS32(17, ctx->GetS32(29) + 16);
        // Register 18 holds the word placed at offset 12 of each staged record. It steps by 120
        // per record: 2621440 - 5592, then -5472, -5352, -5232 and -5112.
        ctx->SetS32(18, ctx->GetS32(2) + -5592);
        ctx->SetS32(7, ctx->GetS32(4) + 1960);
        // Two left/right load halves followed by two left/right store halves copy eight bytes
        // between addresses that need not be 8-aligned. Here the source is 4980736 + 1960 and the
        // destination is stack offset 16.
        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(7) + 7);
        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(7));
        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23);
        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(3));
        // Clears offsets 0–24 in steps of 4, then the words from 40 to 128 in steps of 8. Offsets
        // 28, 32 and 36 are not cleared here because the global-slot pass writes them later.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48u, ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64u, ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56u, ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80u, ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72u, ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 96u, ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 88u, ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 112u, ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 104u, ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 120u, ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 128u, ctx->GetU32(0));
        // Each record build branches on whether the object address is zero. The staged record ends
        // up with the call's output or a zero at stack offset 0, the object address at offset 8,
        // and the register 18 word at offset 12.
        bool b = ctx->GetU64(16) == ctx->GetU64(0);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        if(!b)
        {
        // The call receives stack offset 0 in register 4, the scratch slot in register 5 and 8 in
        // register 6. Register 31 is loaded with the return address recorded for this call site.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00276bf0);
        ctx->SetS32(6, 8);
        sub_00463750(ctx, ram);
        // The constant flag always takes the jump, so the stores below run only when the object
        // address is zero.
        int  c = 1;
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        if (c != 0) {
            goto L0;
        }
        }
        // On the zero-address path only the word at stack offset 0 is cleared, and offset 4 keeps
        // whatever it held.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        L0:
        ctx->SetS32(2, 2621440);
        ctx->SetS32(3, 4980736);
        // The next record's register 18 value is prepared before copying, so the next build's
        // store at stack offset 12 uses the new value.
        ctx->SetS32(18, ctx->GetS32(2) + -5472);
        // Reads the 16-byte staged record back as two eight-byte halves in registers 8 and 4. It
        // then stores them at object offsets 40–47 and 48–55.
        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 7);
        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29));
        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15);
        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8);
        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 47);
        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 40);
        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 55);
        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 48);
        // This build stages its eight bytes at stack offset 32, copied from 4980736 + 1968. It
        // passes that address in register 5 instead of the offset-16 slot in register 17.
        ctx->SetS32(5, ctx->GetS32(29) + 32);
        ctx->SetS32(6, ctx->GetS32(3) + 1968);
        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(6) + 7);
        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(6));
        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 39);
        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 32);
        bool d = ctx->GetU64(16) == ctx->GetU64(0);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        if(!d)
        {
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00276c58);
        ctx->SetS32(6, 8);
        sub_00463750(ctx, ram);
        int  e = 1;
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        if (e != 0) {
            goto L1;
        }
        }
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        L1:
        ctx->SetS32(2, 2621440);
        ctx->SetS32(3, 4980736);
        ctx->SetS32(18, ctx->GetS32(2) + -5352);
        // Copies the second staged record into object offsets 56–71. The third build then stages
        // eight bytes from 4980736 - 80.
        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7);
        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 15);
        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 8);
        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 63);
        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 56);
        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 71);
        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 64);
        ctx->SetS32(2, ctx->GetS32(3) + -80);
        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7);
        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2));
        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 23);
        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 16);
        bool f = ctx->GetU64(16) == ctx->GetU64(0);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        if(!f)
        {
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00276cc0);
        ctx->SetS32(6, 8);
        sub_00463750(ctx, ram);
        int  g = 1;
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        if (g != 0) {
            goto L2;
        }
        }
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        L2:
        ctx->SetS32(2, 2621440);
        ctx->SetS32(3, 4980736);
        ctx->SetS32(18, ctx->GetS32(2) + -5232);
        // Copies the third staged record into offsets 72–87. The fourth build then stages eight
        // bytes from 4980736 + 1976.
        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7);
        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 15);
        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 8);
        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 79);
        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 72);
        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 87);
        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 80);
        ctx->SetS32(5, ctx->GetS32(3) + 1976);
        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 7);
        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(5));
        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 23);
        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 16);
        bool h = ctx->GetU64(16) == ctx->GetU64(0);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        if(!h)
        {
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00276d28);
        ctx->SetS32(6, 8);
        sub_00463750(ctx, ram);
        int  i = 1;
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        if (i != 0) {
            goto L3;
        }
        }
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        L3:
        ctx->SetS32(3, 4980736);
        ctx->SetS32(2, 2621440);
        // Copies the fourth staged record into offsets 88–103. The fifth build then stages eight
        // bytes from 4980736 - 64.
        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7);
        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29));
        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 15);
        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 8);
        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 95);
        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 88);
        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 103);
        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 96);
        ctx->SetS32(18, ctx->GetS32(2) + -5112);
        ctx->SetS32(8, ctx->GetS32(3) + -64);
        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(8) + 7);
        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(8));
        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 23);
        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 16);
        bool j = ctx->GetU64(16) == ctx->GetU64(0);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        if(!j)
        {
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00276d90);
        ctx->SetS32(6, 8);
        sub_00463750(ctx, ram);
        int  k = 1;
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        if (k != 0) {
            goto L4;
        }
        }
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(18));
        L4:
        ctx->SetS32(2, 4980736);
        // Register 17 changes role here: it becomes the base 4784128 of the global slots read in
        // the blocks below.
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, ctx->GetS32(2) + 1984);
        // Copies the fifth staged record into offsets 104–119.
        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7);
        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15);
        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8);
        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 111);
        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 104);
        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 119);
        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 112);
        // Offset 124 gets 4980736 + 1984. Several follow-up calls below read this word into
        // register 7.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 124u, ctx->GetU32(2));
        // When the global word at base + 10544 is zero, the first call receives 16 in register 4.
        // Its register 2 result is passed as register 4 to the second call, and the second call's
        // register 2 result is stored in the slot. A nonzero slot is used as it is, so every
        // object initialized afterwards gets the same value.
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10544));
        if(!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
        // Both arms set register 17 to the same base, so the reads after the branch use it
        // whichever path ran.
        ctx->SetS32(17, 4784128);
        }
        else
        {
        ctx->SetU64(31, 0x00276de4);
        ctx->SetS32(4, 16);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 0x00276dec);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_0027B220(ctx, ram);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10544u, ctx->GetU32(2));
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10544));
        ctx->SetS32(17, 4784128);
        }
        // Each following block reads the next slot before storing the previous slot's value into
        // the object. The mapping is 10544 to offset 4, 10548 to 8, 10552 to 12, 12096 to 16,
        // 10560 to 20, 12100 to 24, 10520 to 28, 10524 to 32 and 10540 to 36.
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10548));
        bool l = !(ctx->GetU64(2) == ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
        if(!l)
        {
        ctx->SetU64(31, 0x00276e0c);
        ctx->SetS32(4, 16);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 0x00276e14);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_0027B500(ctx, ram);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10548u, ctx->GetU32(2));
        }
        // Reading the slot again after the branch gives one value for both paths: the value that
        // already existed or the one just stored.
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10548));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10552));
        bool m = !(ctx->GetU64(2) == ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
        if(!m)
        {
        ctx->SetU64(31, 0x00276e34);
        ctx->SetS32(4, 16);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 0x00276e3c);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_0027B8D8(ctx, ram);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10552u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10552));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12096));
        bool n = !(ctx->GetU64(2) == ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(3));
        if(!n)
        {
        ctx->SetU64(31, 0x00276e5c);
        ctx->SetS32(4, 16);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 0x00276e64);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00280568(ctx, ram);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12096u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12096));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10560));
        bool o = !(ctx->GetU64(2) == ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(3));
        if(!o)
        {
        ctx->SetU64(31, 0x00276e84);
        ctx->SetS32(4, 16);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 0x00276e8c);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_0027C2A8(ctx, ram);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10560u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10560));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12100));
        bool p = !(ctx->GetU64(2) == ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(3));
        if(!p)
        {
        ctx->SetU64(31, 0x00276eac);
        ctx->SetS32(4, 16);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 0x00276eb4);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00280950(ctx, ram);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12100u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12100));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10520));
        bool q = !(ctx->GetU64(2) == ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(3));
        if(!q)
        {
        ctx->SetU64(31, 0x00276ed4);
        // This slot passes 20 instead of 16 to the first call. The next two slots pass 32 and 140.
        ctx->SetS32(4, 20);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 0x00276edc);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_0027A020(ctx, ram);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10520u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10520));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10524));
        bool r = !(ctx->GetU64(2) == ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(3));
        if(!r)
        {
        ctx->SetU64(31, 0x00276efc);
        ctx->SetS32(4, 32);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 0x00276f04);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00272B68(ctx, ram);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10524u, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10524));
        ctx->SetS32(17, 4784128);
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10540));
        bool s = !(ctx->GetU64(2) == ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(3));
        if(!s)
        {
        ctx->SetU64(31, 0x00276f24);
        ctx->SetS32(4, 140);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 0x00276f2c);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00273678(ctx, ram);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10540u, ctx->GetU32(2));
        }
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10540));
        // The word at offset 0 was cleared during header zeroing and is set to 1 here. The checks
        // below read it again after the call instead of relying on this 1.
        ctx->SetS32(3, 1);
        ctx->SetS32(5, 4980736);
        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        ctx->SetS32(5, ctx->GetS32(5) + 2000);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetU32(2));
        ctx->SetU64(31, 0x00276f54);
        // The call receives the offset-8 field in register 4, 4980736 + 2000 in register 5 and the
        // address of the second record at offset 56 in register 6.
        ctx->SetS32(6, ctx->GetS32(16) + 56);
        sub_0027B660(ctx, ram);
        ctx->SetS32(3, 4980736);
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // Two similar calls follow, and each runs only when offset 0 and the offset-28 field are
        // both nonzero. They differ only in register 5, which is 4980736 + 2024 and then 4980736 +
        // 2040.
        bool t = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(3) + 2024);
        if(!t)
        {
        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
        bool u = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(6, 548929536);
        if(!u)
        {
        ctx->SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
        // Register 6 is 548929536 combined by OR with 17021. Register 7 is the offset-124 word and
        // register 8 is zero.
        ctx->SetU64(6, ctx->GetU64(6) | 17021);
        ctx->SetU64(31, 0x00276f80);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0027A1D0(ctx, ram);
        }
        }
        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool v = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 2040);
        if(!v)
        {
        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
        bool w = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(6, 548929536);
        if(!w)
        {
        ctx->SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
        ctx->SetU64(6, ctx->GetU64(6) | 17021);
        ctx->SetU64(31, 0x00276fac);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0027A1D0(ctx, ram);
        }
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool x = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 4 becomes 1 if either the word at offset 96 or the word at offset 88 of the
        // fourth record is nonzero; otherwise it stays 0. For example, 0 at 96 and 5 at 88 still
        // gives 1. This check sits inside the second offset-0 test, so it is skipped when offset 0
        // is zero.
        ctx->SetS32(3, ctx->GetS32(16) + 88);
        if(!x)
        {
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
        bool y = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
        if(!y)
        {
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88u));
        if(ctx->GetU64(2) == ctx->GetU64(0))
        {
        goto L5;
        }
        }
        ctx->SetS32(4, 1);
        L5: ;
        bool z = ctx->GetU64(4) == ctx->GetU64(0);
        // When register 4 is 1, the call receives the offset-16 field, 75, the fourth record's
        // address in register 6 and the offset-124 word in register 7.
        ctx->SetS32(5, 75);
        if(!z)
        {
        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
        ctx->SetU64(31, 0x00276fec);
        ctx->SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
        sub_002806D8(ctx, ram);
        }
        }
        }
        // The clearing below runs on every path. Register 7 marks offset 520, the end of the first
        // range and the start of the second.
        ctx->SetS32(7, ctx->GetS32(16) + 520);
        ctx->SetS32(6, ctx->GetS32(16) + 148);
        ctx->SetS32(5, ctx->GetS32(16) + 144);
        ctx->SetS32(4, ctx->GetS32(16) + 140);
        ctx->SetS32(2, ctx->GetS32(16) + 136);
        // The counter starts at 23, is decremented each pass, and the loop stops once it turns
        // negative, so the loop runs 24 times. Four pointers 4 bytes apart each step by 16, which
        // clears 24 × 16 = 384 bytes from offset 136 up to 519.
        ctx->SetS32(3, 23);
        do {
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
        ctx->SetS32(3, ctx->GetS32(3) + -1);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
        ctx->SetS32(2, ctx->GetS32(2) + 16);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(4) + 16);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(0));
        ctx->SetS32(5, ctx->GetS32(5) + 16);
        ctx->SetS32(6, ctx->GetS32(6) + 16);
        } while((ctx->GetS64(3) >= 0));
        // Starts at 520 + 28 = 548 and steps down by 4 for 8 passes as the counter runs from 7 to
        // -1. This clears offsets 520–551.
        ctx->SetS32(2, ctx->GetS32(7) + 28);
        ctx->SetS32(3, 7);
        do {
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
        ctx->SetS32(3, ctx->GetS32(3) + -1);
        ctx->SetS32(2, ctx->GetS32(2) + -4);
        }         while((ctx->GetS64(3) >= 0));
        // The object address is returned in register 2.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // Restores registers 16–18 and the return address from the frame, then releases the 112
        // bytes. OnReturn receives the restored register 31, so the return target is not affected
        // by the calls made inside the method.
        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}

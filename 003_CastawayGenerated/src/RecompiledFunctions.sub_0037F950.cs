/*
 * Looks up or builds an object picked by a small numeric type and, when no type applies, parses
 * the payload of a length-prefixed buffer. The three incoming argument registers 4, 5 and 6 are
 * kept in registers 18, 17 and 16 across calls, after their old values are saved in an 80-byte
 * frame. When register 5 is nonzero, sub_0037EF98 is queried about the buffer that register 6
 * leads to, and a nonzero reply carries a word at +4 whose values 1 to 13 pick one of 13 branches
 * through a jump table. Type 1 takes a node from a free list or allocates one, while types 2 to 13
 * return an object cached in a per-type slot or build, publish and initialize a new one. Apart
 * from an unknown table entry, the remaining outcomes convert the buffer payload with sub_00480E50
 * and end in sub_0037F780 or sub_003A2AB8 before the frame is unwound.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// --------------------
    /// Function at 0x0037f950
    /// --------------------
    /// </summary>
    public static unsafe void sub_0037F950(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the method returns before touching the
        // stack or any register.
        if (RuntimeDispatcher.CheckEntry(0x0037f950, ctx, ram)) return;
        // Register 29 is the stack pointer. This reserves an 80-byte frame, and the add of 80 at
        // the end must stay in step with it and with the save offsets below.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
            // Registers 16 to 18 are saved as full 128-bit values at offsets 64, 48 and 32 because
            // this method reuses them to hold its arguments. L16 and L17 reload them from these
            // same offsets.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        // Register 0 reads as zero, so adding it is a plain copy. Register 16 keeps the third
        // argument, the address of a word that itself points at the buffer.
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        // Register 17 keeps the second argument. It is tested for zero below and is later passed
        // on to sub_0037F780.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            // The return address in register 31 is saved at offset 16 because every call below
            // overwrites register 31 with its own resume address.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // A zero second argument skips the sub_0037EF98 lookup entirely and then behaves like a
        // failed lookup.
        var noSecondArgument = ctx->GetU64(17) == ctx->GetU64(0);
        // Register 18 keeps the first argument. Type 1 reads its field at +44, and the fallback
        // call to sub_003A2AB8 receives its address plus 12. The cases for types 2 to 13 overwrite
        // register 18, so the epilogue must restore it.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        if (!noSecondArgument)
        {
        // The buffer starts with an 8-byte header. The 16-bit value at +2 is passed as the second
        // argument, and the first argument then moves past the header to the payload at +8.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        ctx->SetZ32(5, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 2)));
        // Before each call, register 31 is loaded with the address just past the call site
        // (0x37F984 here), so the return handling that reads register 31 resumes at the right
        // place.
        ctx->SetU64(31, 3668356UL);
        ctx->SetS32(4, ctx->GetS32(4) + 8);
        // The result in register 2 is either zero or an address whose word at +4 selects the
        // branch below.
        sub_0037EF98(ctx, ram);
        }
        else
        {
        // Without a second argument register 2 is cleared, so the next test takes the same path as
        // a zero result from sub_0037EF98.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // A zero result reloads the buffer pointer into register 4 and goes on to the payload
        // conversion at the end.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        }
        else
        {
        // The word at +4 is lowered by one and compared unsigned with 13, so values 1 to 13 become
        // indexes 0 to 12. A value of 0 becomes -1, which as an unsigned number is far above 13
        // and is rejected along with every negative value and every value above 13.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4)));
        ctx->SetS32(4, ctx->GetS32(2) + -1);
        ctx->SetU64(3, (ulong)(ctx->GetU64(4) < 13 ? 1 : 0));
        var typeOutOfRange = ctx->GetU64(3) == ctx->GetU64(0);
        // Register 2 gets the table's base part here because the assignment runs on both outcomes;
        // only the in-range path uses it.
        ctx->SetS32(2, 5111808);
        // An out-of-range type skips the table, reaches the reload of the buffer pointer after
        // this block, and then runs the payload conversion.
        if (!typeOutOfRange)
        {
        // The table starts at 5111808 + 5312 = 5117120, and each entry is four bytes. For example,
        // a type of 3 gives index 2 and reads the word at 5117128.
        ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
        ctx->SetS32(2, ctx->GetS32(2) + 5312);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        // The selected entry is a code address rather than data. It is read into register 4 and
        // matched against the known branch addresses.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
        uint jumpTarget = ctx->GetU32(4);
        // The 13 known addresses map to the labels L0 and L2 to L14. L1 and L5 are shared tails
        // inside the cases and are never jump targets.
        switch (jumpTarget)
        {
        case 0x37F9C4: goto L0;
        case 0x37FA6C: goto L2;
        case 0x37FB34: goto L3;
        case 0x37FBE8: goto L4;
        case 0x37FCB0: goto L6;
        case 0x37FD78: goto L7;
        case 0x37FE40: goto L8;
        case 0x37FF08: goto L9;
        case 0x37FFD0: goto L10;
        case 0x380098: goto L11;
        case 0x380160: goto L12;
        case 0x380228: goto L13;
        case 0x3802F0: goto L14;
        default:
            // Any other table word is handed to the dispatcher as a code address, and this method
            // returns straight after without running its epilogue at L17.
            RuntimeDispatcher.JumpIndirect(jumpTarget, ctx, ram);
            return;
        }
        // Type 1: the word at 4849664 - 2524 heads a singly linked list of free nodes, each
        // linking to the next through its field at +12. Adding 4294964772 wraps around in 32 bits
        // to that subtraction.
        L0:
        ctx->SetS32(7, 4849664);
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964772)));
        var poolEmpty = ctx->GetU64(16) == ctx->GetU64(0);
        // This read happens before the branch so that both the reuse path and the allocation path
        // can store the first argument's +44 field into the node's +12 field.
        ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 44)));
        if (!poolEmpty)
        {
        // To reuse a node, its flag word at +0 gets bit 2 set, the list head advances to the
        // node's +12 link, and register 5 loads a pointer to a three-word record read from 4849664
        // - 8332.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        ctx->SetS32(3, 4849664);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12)));
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964)));
        // Register 6 holds the flag word with bit 2 set. It is written before the append decision
        // and undone below if the append is refused.
        ctx->SetU64(6, ctx->GetU64(2) | 4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964772, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
        // The record holds a limit at +0, a count at +4 and a word array at +8. The signed
        // comparison allows the append only while the count is below the limit.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
        ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8)));
        }
        else
        {
        // When the record is full the node is not appended, so bit 2 is cleared again by masking
        // with -5 (every bit except bit 2) before the jump to L1.
        ctx->SetS32(2, -5);
        ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
        const int DelayBranchFlag2 = 1;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        if (DelayBranchFlag2 != 0) goto L1;
        }
        // The slot address is count times 4 plus the array base. With a count of 3 the node goes
        // to base + 12, and 4 is stored back at +4.
        ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
        ctx->SetS32(4, ctx->GetS32(4) + 1);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(4));
        // Both reuse outcomes meet here. The node's +12 field, which held the free-list link, is
        // overwritten with the first argument's +44 value.
        L1:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(17));
        // The flag is the constant 1, so the jump to L16 always happens. The copy of the node
        // address into register 2, the return value, runs first.
        const int DelayBranchFlag = 1;
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        if (DelayBranchFlag != 0) goto L16;
        }
        // When the list is empty, a fresh node comes from sub_003AD6B8, called with 16 in register
        // 5 and the word at 5439488 - 26344 as the first argument. Its result becomes register 16.
        ctx->SetS32(2, 5439488);
        ctx->SetS32(5, 16);
        ctx->SetU64(31, 3668548);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952)));
        sub_003AD6B8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // The new node is then passed to sub_003ACB48 with 7 in register 5; the other cases pass 9
        // to the same routine.
        ctx->SetS32(5, 7);
        ctx->SetU64(31, 3668564);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003ACB48(ctx, ram);
        // Unlike a reused node, a fresh one also gets its +8 field set to the fixed address
        // 5242880 - 27280. Both paths set +12 from the first argument's +44 and return the node in
        // register 2.
        ctx->SetS32(3, 5242880);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(17));
        ctx->SetS32(3, ctx->GetS32(3) + -27280);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        const int DelayBranchFlag1 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
        if (DelayBranchFlag1 != 0) goto L16;
        // Type 2: the word at 4849664 - 7232 caches one object, and the offset 4294960064 wraps to
        // that subtraction. Register 18 now holds 4849664, so the first argument is no longer
        // available on these paths.
        L2:
        ctx->SetS32(18, 4849664);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294960064)));
        var exists2 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Register 16 is reloaded from the frame before the test on both outcomes. When a cached
        // object exists, the method jumps to L17 and returns it in register 2, skipping the reload
        // at L16.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        if (exists2)
        {
        goto L17;
        }
        // With no cached object, a block is requested from sub_003ACFC8 with 40 in register 5 and
        // the word at 5439488 - 26340 as the first argument. The result becomes the new object in
        // register 16.
        ctx->SetS32(2, 5439488);
        ctx->SetS32(5, 40);
        ctx->SetU64(31, 3668620);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940956)));
        sub_003ACFC8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // Register 17 gets 3670016 + 1248, a per-type value stored at the object's +36 below. Each
        // case differs only in this value, its slot and its register 7 number.
        ctx->SetS32(17, 3670016);
        ctx->SetS32(17, ctx->GetS32(17) + 1248);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3668644);
        ctx->SetS32(5, 9);
        sub_003ACB48(ctx, ram);
        // Before sub_003A2418 is called on the object's +12 address with 8 in register 5, the
        // object's +8 field is set to 5177344 + 4928. That field is replaced after the call.
        ctx->SetS32(3, 5177344);
        ctx->SetS32(4, ctx->GetS32(16) + 12);
        ctx->SetS32(3, ctx->GetS32(3) + 4928);
        ctx->SetS32(5, 8);
        ctx->SetU64(31, 3668668);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
        sub_003A2418(ctx, ram);
        // A byte at +32 is cleared, then the word at +32 is read back. Bits 8 and 9 are cleared
        // with the masks -257 and -513 before it is written again.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 32, (byte)(ctx->GetU32(0)));
        ctx->SetS32(5, -257);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        // The mask is -16580608 ORed with 65535, which gives 0xFF03FFFF. It clears bits 18 to 23
        // of the flag word at +0, and ORing 262144 (bit 18) then sets that six-bit field to 1.
        ctx->SetS32(2, -16580608);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32)));
        ctx->SetS32(6, -513);
        ctx->SetU64(2, ctx->GetU64(2) | 65535);
        // Register 8 becomes 5111808 + 5584, the address that replaces the +8 field and whose +8
        // and +12 words drive the indirect call.
        ctx->SetS32(8, 5111808);
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
        ctx->SetS32(8, ctx->GetS32(8) + 5584);
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
        ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(3));
        ctx->SetS32(2, 262144);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(17));
        ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(8));
        ctx->SetS32(5, 5111808);
        // The new object is stored in the per-type slot before its flag word and before the
        // indirect call. After this, the next request for type 2 returns it instead of building
        // another.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4294960064, ctx->GetU32(16));
        ctx->SetS32(6, 5111808);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(4));
        // Registers 5, 6 and 7 become the call's remaining arguments: 5111808 + 5208, 5111808 +
        // 5072, and a per-type number, 414 here.
        ctx->SetS32(5, ctx->GetS32(5) + 5208);
        ctx->SetS32(6, ctx->GetS32(6) + 5072);
        ctx->SetS32(7, 414);
        // The call target is the word at register 8 + 12. The object pointer is adjusted by the
        // signed 16-bit value at register 8 + 8, so a negative value moves register 4 below the
        // object.
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(8) + 8)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 12)));
        uint handler2 = ctx->GetU32(2);
        ctx->SetU64(31, 3668780);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(handler2, ctx, ram);
        const int DelayBranchFlag7 = 1;
        // After the call, register 2 is reloaded from the slot, so the return value is whatever
        // the slot holds at that point. The jump to L16 always happens.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294960064)));
        if (DelayBranchFlag7 != 0) goto L16;
        // Type 3 follows the same steps as type 2, using the slot at 4849664 - 7228, the value
        // 3670016 + 1680 for the +36 field, and 418 in register 7. It joins type 4 at L5 for the
        // indirect call.
        L3:
        ctx->SetS32(18, 4849664);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294960068)));
        var exists3 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        if (exists3)
        {
        goto L17;
        }
        ctx->SetS32(2, 5439488);
        ctx->SetS32(5, 40);
        ctx->SetU64(31, 3668820);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940956)));
        sub_003ACFC8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(17, 3670016);
        ctx->SetS32(17, ctx->GetS32(17) + 1680);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3668844);
        ctx->SetS32(5, 9);
        sub_003ACB48(ctx, ram);
        ctx->SetS32(3, 5177344);
        ctx->SetS32(4, ctx->GetS32(16) + 12);
        ctx->SetS32(3, ctx->GetS32(3) + 4928);
        ctx->SetS32(5, 8);
        ctx->SetU64(31, 3668868);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
        sub_003A2418(ctx, ram);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 32, (byte)(ctx->GetU32(0)));
        ctx->SetS32(5, -257);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        ctx->SetS32(2, -16580608);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32)));
        ctx->SetS32(6, -513);
        ctx->SetU64(2, ctx->GetU64(2) | 65535);
        ctx->SetS32(8, 5111808);
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
        ctx->SetS32(8, ctx->GetS32(8) + 5584);
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
        ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(3));
        ctx->SetS32(2, 262144);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(17));
        ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(8));
        ctx->SetS32(5, 5111808);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4294960068, ctx->GetU32(16));
        ctx->SetS32(6, 5111808);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(4));
        ctx->SetS32(5, ctx->GetS32(5) + 5208);
        ctx->SetS32(6, ctx->GetS32(6) + 5072);
        const int DelayBranchFlag6 = 1;
        ctx->SetS32(7, 418);
        if (DelayBranchFlag6 != 0) goto L5;
        // Type 4 is the same as type 3, with the same slot at 4849664 - 7228 and the same +36
        // value, differing only in passing 424. Whichever of types 3 and 4 is requested first
        // builds the object, and the other then returns it from the slot.
        L4:
        ctx->SetS32(18, 4849664);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294960068)));
        var exists4 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        if (exists4)
        {
        goto L17;
        }
        ctx->SetS32(2, 5439488);
        ctx->SetS32(5, 40);
        ctx->SetU64(31, 3669000);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940956)));
        sub_003ACFC8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(17, 3670016);
        ctx->SetS32(17, ctx->GetS32(17) + 1680);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3669024);
        ctx->SetS32(5, 9);
        sub_003ACB48(ctx, ram);
        ctx->SetS32(3, 5177344);
        ctx->SetS32(4, ctx->GetS32(16) + 12);
        ctx->SetS32(3, ctx->GetS32(3) + 4928);
        ctx->SetS32(5, 8);
        ctx->SetU64(31, 3669048);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
        sub_003A2418(ctx, ram);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 32, (byte)(ctx->GetU32(0)));
        ctx->SetS32(5, -257);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        ctx->SetS32(2, -16580608);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32)));
        ctx->SetS32(6, -513);
        ctx->SetU64(2, ctx->GetU64(2) | 65535);
        ctx->SetS32(8, 5111808);
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
        ctx->SetS32(8, ctx->GetS32(8) + 5584);
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
        ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(3));
        ctx->SetS32(2, 262144);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(17));
        ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(8));
        ctx->SetS32(5, 5111808);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4294960068, ctx->GetU32(16));
        ctx->SetS32(6, 5111808);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(4));
        ctx->SetS32(5, ctx->GetS32(5) + 5208);
        ctx->SetS32(6, ctx->GetS32(6) + 5072);
        ctx->SetS32(7, 424);
        // This tail is shared by types 3 and 4: it makes the adjusted indirect call through
        // register 8, then reloads register 2 from the slot at 4849664 - 7228.
        L5:
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(8) + 8)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 12)));
        uint handler5 = ctx->GetU32(2);
        ctx->SetU64(31, 3669160);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(handler5, ctx, ram);
        const int DelayBranchFlag5 = 1;
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294960068)));
        if (DelayBranchFlag5 != 0) goto L16;
        // Type 5 uses the slot at 4849664 - 7224, the +36 value 3670016 + 2208, and 428 in
        // register 7.
        L6:
        ctx->SetS32(18, 4849664);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294960072)));
        var exists6 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        if (exists6)
        {
        goto L17;
        }
        ctx->SetS32(2, 5439488);
        ctx->SetS32(5, 40);
        ctx->SetU64(31, 3669200);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940956)));
        sub_003ACFC8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(17, 3670016);
        ctx->SetS32(17, ctx->GetS32(17) + 2208);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3669224);
        ctx->SetS32(5, 9);
        sub_003ACB48(ctx, ram);
        ctx->SetS32(3, 5177344);
        ctx->SetS32(4, ctx->GetS32(16) + 12);
        ctx->SetS32(3, ctx->GetS32(3) + 4928);
        ctx->SetS32(5, 8);
        ctx->SetU64(31, 3669248);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
        sub_003A2418(ctx, ram);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 32, (byte)(ctx->GetU32(0)));
        ctx->SetS32(5, -257);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        ctx->SetS32(2, -16580608);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32)));
        ctx->SetS32(6, -513);
        ctx->SetU64(2, ctx->GetU64(2) | 65535);
        ctx->SetS32(8, 5111808);
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
        ctx->SetS32(8, ctx->GetS32(8) + 5584);
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
        ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(3));
        ctx->SetS32(2, 262144);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(17));
        ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(8));
        ctx->SetS32(5, 5111808);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4294960072, ctx->GetU32(16));
        ctx->SetS32(6, 5111808);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(4));
        ctx->SetS32(5, ctx->GetS32(5) + 5208);
        ctx->SetS32(6, ctx->GetS32(6) + 5072);
        ctx->SetS32(7, 428);
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(8) + 8)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 12)));
        uint handler6 = ctx->GetU32(2);
        ctx->SetU64(31, 3669360);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(handler6, ctx, ram);
        const int DelayBranchFlag4 = 1;
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294960072)));
        if (DelayBranchFlag4 != 0) goto L16;
        // Type 6 uses the slot at 4849664 - 7220, the +36 value 3670016 + 2344, and 432 in
        // register 7.
        L7:
        ctx->SetS32(18, 4849664);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294960076)));
        var exists7 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        if (exists7)
        {
        goto L17;
        }
        ctx->SetS32(2, 5439488);
        ctx->SetS32(5, 40);
        ctx->SetU64(31, 3669400);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940956)));
        sub_003ACFC8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(17, 3670016);
        ctx->SetS32(17, ctx->GetS32(17) + 2344);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3669424);
        ctx->SetS32(5, 9);
        sub_003ACB48(ctx, ram);
        ctx->SetS32(3, 5177344);
        ctx->SetS32(4, ctx->GetS32(16) + 12);
        ctx->SetS32(3, ctx->GetS32(3) + 4928);
        ctx->SetS32(5, 8);
        ctx->SetU64(31, 3669448);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
        sub_003A2418(ctx, ram);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 32, (byte)(ctx->GetU32(0)));
        ctx->SetS32(5, -257);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        ctx->SetS32(2, -16580608);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32)));
        ctx->SetS32(6, -513);
        ctx->SetU64(2, ctx->GetU64(2) | 65535);
        ctx->SetS32(8, 5111808);
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
        ctx->SetS32(8, ctx->GetS32(8) + 5584);
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
        ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(3));
        ctx->SetS32(2, 262144);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(17));
        ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(8));
        ctx->SetS32(5, 5111808);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4294960076, ctx->GetU32(16));
        ctx->SetS32(6, 5111808);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(4));
        ctx->SetS32(5, ctx->GetS32(5) + 5208);
        ctx->SetS32(6, ctx->GetS32(6) + 5072);
        ctx->SetS32(7, 432);
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(8) + 8)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 12)));
        uint handler7 = ctx->GetU32(2);
        ctx->SetU64(31, 3669560);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(handler7, ctx, ram);
        const int DelayBranchFlag3 = 1;
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294960076)));
        if (DelayBranchFlag3 != 0) goto L16;
        // Type 7 uses the slot at 4849664 - 7216, the +36 value 3670016 + 2696, and 436 in
        // register 7.
        L8:
        ctx->SetS32(18, 4849664);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294960080)));
        var exists8 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        if (exists8)
        {
        goto L17;
        }
        ctx->SetS32(2, 5439488);
        ctx->SetS32(5, 40);
        ctx->SetU64(31, 3669600);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940956)));
        sub_003ACFC8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(17, 3670016);
        ctx->SetS32(17, ctx->GetS32(17) + 2696);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3669624);
        ctx->SetS32(5, 9);
        sub_003ACB48(ctx, ram);
        ctx->SetS32(3, 5177344);
        ctx->SetS32(4, ctx->GetS32(16) + 12);
        ctx->SetS32(3, ctx->GetS32(3) + 4928);
        ctx->SetS32(5, 8);
        ctx->SetU64(31, 3669648);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
        sub_003A2418(ctx, ram);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 32, (byte)(ctx->GetU32(0)));
        ctx->SetS32(5, -257);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        ctx->SetS32(2, -16580608);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32)));
        ctx->SetS32(6, -513);
        ctx->SetU64(2, ctx->GetU64(2) | 65535);
        ctx->SetS32(8, 5111808);
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
        ctx->SetS32(8, ctx->GetS32(8) + 5584);
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
        ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(3));
        ctx->SetS32(2, 262144);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(17));
        ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(8));
        ctx->SetS32(5, 5111808);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4294960080, ctx->GetU32(16));
        ctx->SetS32(6, 5111808);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(4));
        ctx->SetS32(5, ctx->GetS32(5) + 5208);
        ctx->SetS32(6, ctx->GetS32(6) + 5072);
        ctx->SetS32(7, 436);
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(8) + 8)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 12)));
        uint handler8 = ctx->GetU32(2);
        ctx->SetU64(31, 3669760);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(handler8, ctx, ram);
        const int DelayBranchFlag13 = 1;
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294960080)));
        if (DelayBranchFlag13 != 0) goto L16;
        // Type 8 uses the slot at 4849664 - 7212, the +36 value 3670016 + 2864, and 440 in
        // register 7.
        L9:
        ctx->SetS32(18, 4849664);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294960084)));
        var exists9 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        if (exists9)
        {
        goto L17;
        }
        ctx->SetS32(2, 5439488);
        ctx->SetS32(5, 40);
        ctx->SetU64(31, 3669800);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940956)));
        sub_003ACFC8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(17, 3670016);
        ctx->SetS32(17, ctx->GetS32(17) + 2864);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3669824);
        ctx->SetS32(5, 9);
        sub_003ACB48(ctx, ram);
        ctx->SetS32(3, 5177344);
        ctx->SetS32(4, ctx->GetS32(16) + 12);
        ctx->SetS32(3, ctx->GetS32(3) + 4928);
        ctx->SetS32(5, 8);
        ctx->SetU64(31, 3669848);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
        sub_003A2418(ctx, ram);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 32, (byte)(ctx->GetU32(0)));
        ctx->SetS32(5, -257);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        ctx->SetS32(2, -16580608);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32)));
        ctx->SetS32(6, -513);
        ctx->SetU64(2, ctx->GetU64(2) | 65535);
        ctx->SetS32(8, 5111808);
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
        ctx->SetS32(8, ctx->GetS32(8) + 5584);
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
        ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(3));
        ctx->SetS32(2, 262144);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(17));
        ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(8));
        ctx->SetS32(5, 5111808);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4294960084, ctx->GetU32(16));
        ctx->SetS32(6, 5111808);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(4));
        ctx->SetS32(5, ctx->GetS32(5) + 5208);
        ctx->SetS32(6, ctx->GetS32(6) + 5072);
        ctx->SetS32(7, 440);
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(8) + 8)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 12)));
        uint handler9 = ctx->GetU32(2);
        ctx->SetU64(31, 3669960);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(handler9, ctx, ram);
        const int DelayBranchFlag14 = 1;
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294960084)));
        if (DelayBranchFlag14 != 0) goto L16;
        // Type 9 uses the slot at 4849664 - 7192, the +36 value 3670016 + 4656, and 444 in
        // register 7. Slots from here on are not in type order: type 10 uses -7200 and type 13
        // uses -7196.
        L10:
        ctx->SetS32(18, 4849664);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294960104)));
        var exists10 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        if (exists10)
        {
        goto L17;
        }
        ctx->SetS32(2, 5439488);
        ctx->SetS32(5, 40);
        ctx->SetU64(31, 3670000);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940956)));
        sub_003ACFC8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(17, 3670016);
        ctx->SetS32(17, ctx->GetS32(17) + 4656);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3670024);
        ctx->SetS32(5, 9);
        sub_003ACB48(ctx, ram);
        ctx->SetS32(3, 5177344);
        ctx->SetS32(4, ctx->GetS32(16) + 12);
        ctx->SetS32(3, ctx->GetS32(3) + 4928);
        ctx->SetS32(5, 8);
        ctx->SetU64(31, 3670048);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
        sub_003A2418(ctx, ram);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 32, (byte)(ctx->GetU32(0)));
        ctx->SetS32(5, -257);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        ctx->SetS32(2, -16580608);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32)));
        ctx->SetS32(6, -513);
        ctx->SetU64(2, ctx->GetU64(2) | 65535);
        ctx->SetS32(8, 5111808);
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
        ctx->SetS32(8, ctx->GetS32(8) + 5584);
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
        ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(3));
        ctx->SetS32(2, 262144);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(17));
        ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(8));
        ctx->SetS32(5, 5111808);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4294960104, ctx->GetU32(16));
        ctx->SetS32(6, 5111808);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(4));
        ctx->SetS32(5, ctx->GetS32(5) + 5208);
        ctx->SetS32(6, ctx->GetS32(6) + 5072);
        ctx->SetS32(7, 444);
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(8) + 8)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 12)));
        uint handler10 = ctx->GetU32(2);
        ctx->SetU64(31, 3670160);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(handler10, ctx, ram);
        const int DelayBranchFlag15 = 1;
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294960104)));
        if (DelayBranchFlag15 != 0) goto L16;
        // Type 10 uses the slot at 4849664 - 7200, the +36 value 3670016 + 3904, and 448 in
        // register 7.
        L11:
        ctx->SetS32(18, 4849664);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294960096)));
        var exists11 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        if (exists11)
        {
        goto L17;
        }
        ctx->SetS32(2, 5439488);
        ctx->SetS32(5, 40);
        ctx->SetU64(31, 3670200);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940956)));
        sub_003ACFC8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(17, 3670016);
        ctx->SetS32(17, ctx->GetS32(17) + 3904);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3670224);
        ctx->SetS32(5, 9);
        sub_003ACB48(ctx, ram);
        ctx->SetS32(3, 5177344);
        ctx->SetS32(4, ctx->GetS32(16) + 12);
        ctx->SetS32(3, ctx->GetS32(3) + 4928);
        ctx->SetS32(5, 8);
        ctx->SetU64(31, 3670248);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
        sub_003A2418(ctx, ram);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 32, (byte)(ctx->GetU32(0)));
        ctx->SetS32(5, -257);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        ctx->SetS32(2, -16580608);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32)));
        ctx->SetS32(6, -513);
        ctx->SetU64(2, ctx->GetU64(2) | 65535);
        ctx->SetS32(8, 5111808);
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
        ctx->SetS32(8, ctx->GetS32(8) + 5584);
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
        ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(3));
        ctx->SetS32(2, 262144);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(17));
        ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(8));
        ctx->SetS32(5, 5111808);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4294960096, ctx->GetU32(16));
        ctx->SetS32(6, 5111808);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(4));
        ctx->SetS32(5, ctx->GetS32(5) + 5208);
        ctx->SetS32(6, ctx->GetS32(6) + 5072);
        ctx->SetS32(7, 448);
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(8) + 8)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 12)));
        uint handler11 = ctx->GetU32(2);
        ctx->SetU64(31, 3670360);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(handler11, ctx, ram);
        const int DelayBranchFlag8 = 1;
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294960096)));
        if (DelayBranchFlag8 != 0) goto L16;
        // Type 11 uses the slot at 4849664 - 7188, the +36 value 3670016 + 4840, and 452 in
        // register 7.
        L12:
        ctx->SetS32(18, 4849664);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294960108)));
        var exists12 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        if (exists12)
        {
        goto L17;
        }
        ctx->SetS32(2, 5439488);
        ctx->SetS32(5, 40);
        ctx->SetU64(31, 3670400);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940956)));
        sub_003ACFC8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(17, 3670016);
        ctx->SetS32(17, ctx->GetS32(17) + 4840);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3670424);
        ctx->SetS32(5, 9);
        sub_003ACB48(ctx, ram);
        ctx->SetS32(3, 5177344);
        ctx->SetS32(4, ctx->GetS32(16) + 12);
        ctx->SetS32(3, ctx->GetS32(3) + 4928);
        ctx->SetS32(5, 8);
        ctx->SetU64(31, 3670448);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
        sub_003A2418(ctx, ram);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 32, (byte)(ctx->GetU32(0)));
        ctx->SetS32(5, -257);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        ctx->SetS32(2, -16580608);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32)));
        ctx->SetS32(6, -513);
        ctx->SetU64(2, ctx->GetU64(2) | 65535);
        ctx->SetS32(8, 5111808);
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
        ctx->SetS32(8, ctx->GetS32(8) + 5584);
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
        ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(3));
        ctx->SetS32(2, 262144);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(17));
        ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(8));
        ctx->SetS32(5, 5111808);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4294960108, ctx->GetU32(16));
        ctx->SetS32(6, 5111808);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(4));
        ctx->SetS32(5, ctx->GetS32(5) + 5208);
        ctx->SetS32(6, ctx->GetS32(6) + 5072);
        ctx->SetS32(7, 452);
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(8) + 8)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 12)));
        uint handler12 = ctx->GetU32(2);
        ctx->SetU64(31, 3670560);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(handler12, ctx, ram);
        const int DelayBranchFlag9 = 1;
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294960108)));
        if (DelayBranchFlag9 != 0) goto L16;
        // Type 12 uses the slot at 4849664 - 7184, the +36 value 3670016 + 5480, and 456 in
        // register 7.
        L13:
        ctx->SetS32(18, 4849664);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294960112)));
        var exists13 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        if (exists13)
        {
        goto L17;
        }
        ctx->SetS32(2, 5439488);
        ctx->SetS32(5, 40);
        ctx->SetU64(31, 3670600);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940956)));
        sub_003ACFC8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(17, 3670016);
        ctx->SetS32(17, ctx->GetS32(17) + 5480);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3670624);
        ctx->SetS32(5, 9);
        sub_003ACB48(ctx, ram);
        ctx->SetS32(3, 5177344);
        ctx->SetS32(4, ctx->GetS32(16) + 12);
        ctx->SetS32(3, ctx->GetS32(3) + 4928);
        ctx->SetS32(5, 8);
        ctx->SetU64(31, 3670648);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
        sub_003A2418(ctx, ram);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 32, (byte)(ctx->GetU32(0)));
        ctx->SetS32(5, -257);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        ctx->SetS32(2, -16580608);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32)));
        ctx->SetS32(6, -513);
        ctx->SetU64(2, ctx->GetU64(2) | 65535);
        ctx->SetS32(8, 5111808);
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
        ctx->SetS32(8, ctx->GetS32(8) + 5584);
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
        ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(3));
        ctx->SetS32(2, 262144);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(17));
        ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(8));
        ctx->SetS32(5, 5111808);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4294960112, ctx->GetU32(16));
        ctx->SetS32(6, 5111808);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(4));
        ctx->SetS32(5, ctx->GetS32(5) + 5208);
        ctx->SetS32(6, ctx->GetS32(6) + 5072);
        ctx->SetS32(7, 456);
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(8) + 8)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 12)));
        uint handler13 = ctx->GetU32(2);
        ctx->SetU64(31, 3670760);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(handler13, ctx, ram);
        const int DelayBranchFlag10 = 1;
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294960112)));
        if (DelayBranchFlag10 != 0) goto L16;
        // Type 13 uses the slot at 4849664 - 7196, the +36 value 3670016 + 4432, and 460 in
        // register 7.
        L14:
        ctx->SetS32(18, 4849664);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294960100)));
        var exists14 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        if (exists14)
        {
        goto L17;
        }
        ctx->SetS32(2, 5439488);
        ctx->SetS32(5, 40);
        ctx->SetU64(31, 3670800);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940956)));
        sub_003ACFC8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(17, 3670016);
        ctx->SetS32(17, ctx->GetS32(17) + 4432);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3670824);
        ctx->SetS32(5, 9);
        sub_003ACB48(ctx, ram);
        ctx->SetS32(3, 5177344);
        ctx->SetS32(4, ctx->GetS32(16) + 12);
        ctx->SetS32(3, ctx->GetS32(3) + 4928);
        ctx->SetS32(5, 8);
        ctx->SetU64(31, 3670848);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
        sub_003A2418(ctx, ram);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 32, (byte)(ctx->GetU32(0)));
        ctx->SetS32(5, -257);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        ctx->SetS32(2, -16580608);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32)));
        ctx->SetS32(6, -513);
        ctx->SetU64(2, ctx->GetU64(2) | 65535);
        ctx->SetS32(8, 5111808);
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
        ctx->SetS32(8, ctx->GetS32(8) + 5584);
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
        ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(3));
        ctx->SetS32(2, 262144);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(17));
        ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(8));
        ctx->SetS32(5, 5111808);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4294960100, ctx->GetU32(16));
        ctx->SetS32(6, 5111808);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(4));
        ctx->SetS32(5, ctx->GetS32(5) + 5208);
        ctx->SetS32(6, ctx->GetS32(6) + 5072);
        ctx->SetS32(7, 460);
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(8) + 8)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 12)));
        uint handler14 = ctx->GetU32(2);
        ctx->SetU64(31, 3670960);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(handler14, ctx, ram);
        const int DelayBranchFlag11 = 1;
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294960100)));
        if (DelayBranchFlag11 != 0) goto L16;
        }
        // Out-of-range types reach this line and load the buffer pointer, just as the zero-result
        // path does.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        }
        // For the payload conversion, register 5 points at the frame's lowest word, which is
        // zeroed first. sub_00480E50 then receives the payload start (buffer + 8), that address
        // and 10.
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        ctx->SetS32(6, 10);
        ctx->SetU64(31, 3670992);
        ctx->SetS32(4, ctx->GetS32(4) + 8);
        sub_00480E50(ctx, ram);
        // Shifting left and then arithmetically right by 32 sign-extends the low 32 bits of the
        // result into register 5. For example, a low word of 0xFFFFFFFE becomes -2.
        ctx->SetU64(5, ctx->GetU64(2) << 32);
        ctx->SetS64(5, ctx->GetS64(5) >> 32);
        // The buffer pointer is read again through register 16. The 16-bit length at +2 and the
        // payload start at +8 are recomputed from it.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        ctx->SetZ32(4, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 2)));
        // A zero length skips the end check and goes to sub_003A2AB8. The length is zero-extended,
        // so it is never negative.
        var lengthNotPositive = ctx->GetS64(4) <= 0;
        ctx->SetS32(2, ctx->GetS32(2) + 8);
        if (!lengthNotPositive)
        {
        // The word sub_00480E50 left at the frame's lowest word must equal the payload start plus
        // the length. With a buffer at 0x1000 and a length of 5, the required value is 0x1008 + 5
        // = 0x100D.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        var notFullyParsed = !(ctx->GetU64(3) == ctx->GetU64(2));
        // Register 4 is set to the first argument + 12 on this path so that L15 receives it if the
        // check fails.
        ctx->SetS32(4, ctx->GetS32(18) + 12);
        if (notFullyParsed)
        {
        goto L15;
        }
        // On a full match, the second argument and the sign-extended result in register 5 go to
        // sub_0037F780. Register 16 is then restored and the method returns through L17 with that
        // call's register 2.
        ctx->SetU64(31, 3671040);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0037F780(ctx, ram);
        const int DelayBranchFlag12 = 1;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        if (DelayBranchFlag12 != 0) goto L17;
        }
        // A zero length also ends at sub_003A2AB8, with the first argument + 12 and the
        // buffer-pointer address from register 16.
        ctx->SetS32(4, ctx->GetS32(18) + 12);
        L15:
        ctx->SetU64(31, 3671060);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003A2AB8(ctx, ram);
        // L16 restores register 16; paths that already restored it jump straight to L17.
        L16:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        // L17 restores registers 17 and 18 and the return address, releases the 80-byte frame, and
        // returns to the address in register 31. Register 2 is left as the return value.
        L17:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
}

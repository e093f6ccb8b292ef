/*
 * Runs one routine of an emulated MIPS program against a CpuContext register file and a RAM byte
 * array, building a series of objects and filling fixed global words. After saving the registers
 * it overwrites into a 160-byte stack frame, it repeats one pattern many times: get an object
 * pointer back in register 2 from a helper, pass it through sub_003ACB48 with a small number,
 * store a table pointer at offset 8, adjust flag bits at offset 32, record the pointer in a fixed
 * global word, then call an entry of that table through RuntimeDispatcher.CallIndirect. A middle
 * section either takes the first node off a list held in a global word or builds one, then writes
 * 1.0 and zero into two global blocks. Helpers get their inputs in registers 4 to 7 and give
 * results in register 2, so the order of register writes before each call matters. At the end the
 * saved registers and register 31 are restored and control leaves through
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Has no C# return value: its effects are the RAM writes and the register state left in ctx.
    /// Register 0 reads as zero in the MIPS register model, so a form like x + r0 is a plain copy
    /// and r0 + r0 sets a register to zero.
    /// </summary>
    public static unsafe void sub_003AA960(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the method returns at once, before the frame exists, so
        // nothing in ctx or ram is changed here in that case.
        if (RuntimeDispatcher.CheckEntry(0x003AA960, ctx, ram)) return;
        // Reserves 160 bytes below register 29. The same amount is added back at the end, and
        // every save and restore uses offsets 0 to 144 inside this frame.
        ctx->SetS32(29,ctx->GetS32(29)+-160);
        // Register 5 gets 12 here, between the saves; it stays unchanged until the first
        // sub_003AD6B8 call, which receives it as its second argument.
        ctx->SetS32(5,12);
        // Registers 16 to 23 and 30 are saved as full 128-bit values and register 31 as 64 bits,
        // because the body overwrites every one of them. The restores at the end read the same
        // offsets.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+144, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+128, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+112, ctx->GetVec(18));
        // Base constants are loaded between the saves, but each register is written only after its
        // own save above, so the caller's value is always stored first.
        ctx->SetS32(17,5439488);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+96, ctx->GetVec(19));
        ctx->SetS32(18,5177344);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+80, ctx->GetVec(20));
        ctx->SetS32(19,5177344);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+64, ctx->GetVec(21));
        ctx->SetS32(20,5439488);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+32, ctx->GetVec(23));
        // Register 19 ends as 5177344 + 4928 = 5182272, the table pointer stored at offset 8 of
        // the five objects made by sub_003ACFC8 with 36.
        ctx->SetS32(19,ctx->GetS32(19)+4928);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+16, ctx->GetVec(30));
        ctx->SetS32(23,5439488);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+48, ctx->GetVec(22));
        // Register 30 becomes the base 5439488 for the global loads. Its caller value was already
        // saved at offset 16, so the restore can bring it back.
        ctx->SetS32(30,5439488);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+0, ctx->GetU64(31));
        // -513 has every bit set except bit 9 (value 512); the flag steps for the first five table
        // objects AND it into the word at offset 32.
        ctx->SetS32(21,-513);
        // Register 18 = 5177344 + 3936 = 5181280; it is passed in register 5 to the first five
        // table calls.
        ctx->SetS32(18,ctx->GetS32(18)+3936);
        // Before each helper call, register 31 is loaded with a value inside this routine's
        // address range (entry 3844448, so 3844540 is 92 past it), as a linked call would leave
        // it. The final return uses the copy saved at stack offset 0, not these values.
        ctx->SetU64(31,3844540);
        // The offset 4294940952u wraps in 32-bit arithmetic to subtracting 26344, so with register
        // 30 = 5439488 the word is read from 5413144. It is the first argument of sub_003AD6B8
        // here and on the two later calls to it.
        ctx->SetS32(4,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(30)+4294940952u));
        sub_003AD6B8(ctx,ram);
        // The returned pointer is kept in register 16, and each following argument for this object
        // is copied from there.
        ctx->SetU64(16,ctx->GetU64(2)+ctx->GetU64(0));
        ctx->SetS32(5,3);
        ctx->SetU64(31,3844556);
        ctx->SetU64(4,ctx->GetU64(16)+ctx->GetU64(0));
        // sub_003ACB48 gets the object and 3. The same call opens every later object, with 11, 23,
        // 24, 39, 25, 38 and then 9 for the last seven.
        sub_003ACB48(ctx,ram);
        ctx->SetS32(2,5177344);
        ctx->SetU64(4,ctx->GetU64(16)+ctx->GetU64(0));
        ctx->SetS32(2,ctx->GetS32(2)+4656);
        ctx->SetU64(5,ctx->GetU64(0)+ctx->GetU64(0));
        ctx->SetU64(31,3844580);
        // Register 2 = 5177344 + 4656 = 5182000 is written at offset 8 before sub_003ACDA8 runs,
        // so that call starts with this pointer already in place.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+8, ctx->GetU32(2));
        sub_003ACDA8(ctx,ram);
        ctx->SetU64(4,ctx->GetU64(16)+ctx->GetU64(0));
        ctx->SetU64(31,3844592);
        // 4095 is the second argument of sub_003ACD38, used after both of the first two objects.
        ctx->SetS32(5,4095);
        sub_003ACD38(ctx,ram);
        ctx->SetS32(4,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(30)+4294940952u));
        ctx->SetS32(5,960);
        ctx->SetU64(31,3844608);
        // 4294945772u wraps to -21524, so the first object is recorded at 5439488 - 21524 =
        // 5417964. Register 17 still holds 5439488 at this point and is reused just after.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17)+4294945772u, ctx->GetU32(16));
        sub_003AD6B8(ctx,ram);
        ctx->SetS32(17,5177344);
        // sub_003A3970 gets the pointer that sub_003AD6B8 returned for size argument 960; its own
        // result in register 2 is what is recorded next.
        ctx->SetU64(4,ctx->GetU64(2)+ctx->GetU64(0));
        ctx->SetU64(31,3844624);
        // Register 17 = 5177344 + 3848 = 5181192; it is passed in register 6 to every later table
        // call.
        ctx->SetS32(17,ctx->GetS32(17)+3848);
        sub_003A3970(ctx,ram);
        ctx->SetS32(3,5439488);
        ctx->SetS32(4,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(30)+4294940952u));
        // Stores the sub_003A3970 result at 5439488 - 21508 = 5417980.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3)+4294945788u, ctx->GetU32(2));
        ctx->SetU64(31,3844644);
        ctx->SetS32(5,12);
        sub_003AD6B8(ctx,ram);
        ctx->SetU64(16,ctx->GetU64(2)+ctx->GetU64(0));
        ctx->SetS32(5,11);
        ctx->SetU64(31,3844660);
        ctx->SetU64(4,ctx->GetU64(16)+ctx->GetU64(0));
        sub_003ACB48(ctx,ram);
        ctx->SetS32(2,5177344);
        ctx->SetU64(4,ctx->GetU64(16)+ctx->GetU64(0));
        ctx->SetS32(2,ctx->GetS32(2)+4520);
        ctx->SetS32(5,1);
        ctx->SetU64(31,3844684);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+8, ctx->GetU32(2));
        sub_003ACDE8(ctx,ram);
        ctx->SetU64(4,ctx->GetU64(16)+ctx->GetU64(0));
        ctx->SetU64(31,3844696);
        ctx->SetS32(5,4095);
        sub_003ACD38(ctx,ram);
        // From here objects come from sub_003ACFC8, given the word at 5439488 - 26340 = 5413148
        // (register 20 = 5439488, 4294940956u wraps to -26340) and the number 36.
        ctx->SetS32(4,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(20)+4294940956u));
        ctx->SetS32(5,36);
        ctx->SetU64(31,3844712);
        // Records the second object, built with 12 and 11, at 5439488 - 21504 = 5417984.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23)+4294945792u, ctx->GetU32(16));
        sub_003ACFC8(ctx,ram);
        ctx->SetU64(16,ctx->GetU64(2)+ctx->GetU64(0));
        ctx->SetS32(5,23);
        ctx->SetU64(31,3844728);
        ctx->SetU64(4,ctx->GetU64(16)+ctx->GetU64(0));
        sub_003ACB48(ctx,ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+8, ctx->GetU32(19));
        // sub_003A2418 is given the address 12 bytes into the object and the number 8; the fourth
        // object of this group passes 11 instead.
        ctx->SetS32(4,ctx->GetS32(16)+12);
        ctx->SetU64(31,3844744);
        ctx->SetS32(5,8);
        sub_003A2418(ctx,ram);
        // Clears the byte at offset 32. In little-endian memory this is the low byte of the word
        // read back next, so after the two masks that word has bits 0 to 9 clear.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16)+32, (byte)(ctx->GetU32(0)));
        ctx->SetS32(3,5177344);
        // Register 3 = 5177344 - 26672 = 5150672, a second table pointer that replaces the one at
        // offset 8 before sub_003ACDE8 runs.
        ctx->SetS32(3,ctx->GetS32(3)+-26672);
        ctx->SetU64(4,ctx->GetU64(16)+ctx->GetU64(0));
        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(16)+32));
        ctx->SetS32(5,1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+8, ctx->GetU32(3));
        ctx->SetS32(3,-257);
        // -257 clears bit 8 and register 21 clears bit 9. Example: a word of 3840 after the byte
        // clear becomes 3840 - 256 - 512 = 3072.
        ctx->SetU64(2,ctx->GetU64(2)&ctx->GetU64(3));
        ctx->SetU64(2,ctx->GetU64(2)&ctx->GetU64(21));
        ctx->SetU64(31,3844792);
        // The masked flags are written back before sub_003ACDE8 gets the object and 1.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+32, ctx->GetU32(2));
        sub_003ACDE8(ctx,ram);
        // The table pointer is read again from offset 8 after the call, and this value supplies
        // the offset and call target.
        ctx->SetS32(3,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(16)+8));
        ctx->SetS32(4,5439488);
        // 4294945764u wraps to -21532, so this object is recorded at 5417956.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4)+4294945764u, ctx->GetU32(16));
        ctx->SetU64(6,ctx->GetU64(17)+ctx->GetU64(0));
        // The halfword at table + 8 is sign-extended and added to the object pointer to form the
        // first argument; an offset of -4 on an object at 5300000 would pass 5299996.
        ctx->SetS32(4,(int)(short)Ps2Memory.Read16(ctx,ram,ctx->GetU32(3)+8));
        // Register 7 carries a different number into each table call: 732, 735, 743, 747 and 749
        // here, 754 for the list node, and 781 to 801 for the last seven objects.
        ctx->SetS32(7,732);
        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(3)+12));
        ctx->SetU64(5,ctx->GetU64(18)+ctx->GetU64(0));
        // The target is the word at table + 12. It is copied to a local before registers 31 and 4
        // change, so the dispatcher gets exactly the loaded address.
        uint callTarget0 = ctx->GetU32(2);
        ctx->SetU64(31,3844832);
        ctx->SetS32(4,ctx->GetS32(16)+ctx->GetS32(4));
        // The indirect call runs with register 4 the adjusted object, register 5 = 5181280,
        // register 6 = 5181192 and register 7 the number above.
        RuntimeDispatcher.CallIndirect(callTarget0, ctx, ram);
        ctx->SetS32(4,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(20)+4294940956u));
        ctx->SetU64(31,3844844);
        ctx->SetS32(5,36);
        sub_003ACFC8(ctx,ram);
        ctx->SetU64(16,ctx->GetU64(2)+ctx->GetU64(0));
        ctx->SetS32(5,24);
        ctx->SetU64(31,3844860);
        ctx->SetU64(4,ctx->GetU64(16)+ctx->GetU64(0));
        sub_003ACB48(ctx,ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+8, ctx->GetU32(19));
        ctx->SetS32(4,ctx->GetS32(16)+12);
        ctx->SetU64(31,3844876);
        ctx->SetS32(5,8);
        sub_003A2418(ctx,ram);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16)+32, (byte)(ctx->GetU32(0)));
        ctx->SetS32(3,5177344);
        // Table pointer for the third object: 5177344 - 26808 = 5150536.
        ctx->SetS32(3,ctx->GetS32(3)+-26808);
        ctx->SetU64(4,ctx->GetU64(16)+ctx->GetU64(0));
        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(16)+32));
        ctx->SetS32(5,1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+8, ctx->GetU32(3));
        ctx->SetS32(3,-257);
        ctx->SetU64(2,ctx->GetU64(2)&ctx->GetU64(3));
        ctx->SetU64(2,ctx->GetU64(2)&ctx->GetU64(21));
        ctx->SetU64(31,3844924);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+32, ctx->GetU32(2));
        sub_003ACDE8(ctx,ram);
        ctx->SetS32(3,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(16)+8));
        ctx->SetS32(4,5439488);
        // Third object recorded at 5439488 - 21528 = 5417960.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4)+4294945768u, ctx->GetU32(16));
        ctx->SetU64(6,ctx->GetU64(17)+ctx->GetU64(0));
        ctx->SetS32(4,(int)(short)Ps2Memory.Read16(ctx,ram,ctx->GetU32(3)+8));
        ctx->SetS32(7,735);
        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(3)+12));
        ctx->SetU64(5,ctx->GetU64(18)+ctx->GetU64(0));
        uint callTarget1 = ctx->GetU32(2);
        ctx->SetU64(31,3844964);
        ctx->SetS32(4,ctx->GetS32(16)+ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callTarget1, ctx, ram);
        ctx->SetS32(4,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(20)+4294940956u));
        ctx->SetU64(31,3844976);
        ctx->SetS32(5,36);
        sub_003ACFC8(ctx,ram);
        ctx->SetU64(16,ctx->GetU64(2)+ctx->GetU64(0));
        ctx->SetS32(5,39);
        ctx->SetU64(31,3844992);
        ctx->SetU64(4,ctx->GetU64(16)+ctx->GetU64(0));
        sub_003ACB48(ctx,ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+8, ctx->GetU32(19));
        ctx->SetS32(4,ctx->GetS32(16)+12);
        ctx->SetU64(31,3845008);
        ctx->SetS32(5,8);
        sub_003A2418(ctx,ram);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16)+32, (byte)(ctx->GetU32(0)));
        ctx->SetS32(3,5177344);
        // Table pointer for the fourth object: 5177344 - 27216 = 5150128.
        ctx->SetS32(3,ctx->GetS32(3)+-27216);
        ctx->SetU64(4,ctx->GetU64(16)+ctx->GetU64(0));
        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(16)+32));
        ctx->SetS32(5,1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+8, ctx->GetU32(3));
        ctx->SetS32(3,-257);
        ctx->SetU64(2,ctx->GetU64(2)&ctx->GetU64(3));
        ctx->SetU64(2,ctx->GetU64(2)&ctx->GetU64(21));
        ctx->SetU64(31,3845056);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+32, ctx->GetU32(2));
        sub_003ACDE8(ctx,ram);
        ctx->SetS32(3,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(16)+8));
        ctx->SetS32(4,5439488);
        // Fourth object recorded at 5439488 - 21512 = 5417976.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4)+4294945784u, ctx->GetU32(16));
        ctx->SetU64(6,ctx->GetU64(17)+ctx->GetU64(0));
        ctx->SetS32(4,(int)(short)Ps2Memory.Read16(ctx,ram,ctx->GetU32(3)+8));
        ctx->SetS32(7,743);
        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(3)+12));
        ctx->SetU64(5,ctx->GetU64(18)+ctx->GetU64(0));
        uint callTarget2 = ctx->GetU32(2);
        ctx->SetU64(31,3845096);
        ctx->SetS32(4,ctx->GetS32(16)+ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callTarget2, ctx, ram);
        ctx->SetS32(4,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(20)+4294940956u));
        ctx->SetU64(31,3845108);
        ctx->SetS32(5,36);
        sub_003ACFC8(ctx,ram);
        ctx->SetU64(16,ctx->GetU64(2)+ctx->GetU64(0));
        ctx->SetS32(5,25);
        ctx->SetU64(31,3845124);
        ctx->SetU64(4,ctx->GetU64(16)+ctx->GetU64(0));
        sub_003ACB48(ctx,ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+8, ctx->GetU32(19));
        ctx->SetS32(4,ctx->GetS32(16)+12);
        ctx->SetU64(31,3845140);
        // This object passes 11 to sub_003A2418 instead of 8.
        ctx->SetS32(5,11);
        sub_003A2418(ctx,ram);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16)+32, (byte)(ctx->GetU32(0)));
        ctx->SetS32(3,5177344);
        // Table pointer for the fifth object: 5177344 + 14736 = 5192080.
        ctx->SetS32(3,ctx->GetS32(3)+14736);
        ctx->SetU64(4,ctx->GetU64(16)+ctx->GetU64(0));
        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(16)+32));
        ctx->SetS32(5,1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+8, ctx->GetU32(3));
        ctx->SetS32(3,-257);
        ctx->SetU64(2,ctx->GetU64(2)&ctx->GetU64(3));
        ctx->SetU64(2,ctx->GetU64(2)&ctx->GetU64(21));
        ctx->SetU64(31,3845188);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+32, ctx->GetU32(2));
        sub_003ACDE8(ctx,ram);
        ctx->SetS32(3,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(16)+8));
        ctx->SetS32(4,4849664);
        // Register 4 = 4849664 here, so the fifth object is recorded at 4849664 - 2612 = 4847052.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4)+4294964684u, ctx->GetU32(16));
        ctx->SetU64(6,ctx->GetU64(17)+ctx->GetU64(0));
        ctx->SetS32(4,(int)(short)Ps2Memory.Read16(ctx,ram,ctx->GetU32(3)+8));
        ctx->SetS32(7,747);
        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(3)+12));
        ctx->SetU64(5,ctx->GetU64(18)+ctx->GetU64(0));
        uint callTarget3 = ctx->GetU32(2);
        ctx->SetU64(31,3845228);
        ctx->SetS32(4,ctx->GetS32(16)+ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callTarget3, ctx, ram);
        ctx->SetS32(4,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(20)+4294940956u));
        ctx->SetU64(31,3845240);
        ctx->SetS32(5,36);
        sub_003ACFC8(ctx,ram);
        ctx->SetU64(16,ctx->GetU64(2)+ctx->GetU64(0));
        ctx->SetS32(5,38);
        ctx->SetU64(31,3845256);
        ctx->SetU64(4,ctx->GetU64(16)+ctx->GetU64(0));
        sub_003ACB48(ctx,ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+8, ctx->GetU32(19));
        ctx->SetS32(4,ctx->GetS32(16)+12);
        ctx->SetU64(31,3845272);
        ctx->SetS32(5,8);
        sub_003A2418(ctx,ram);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16)+32, (byte)(ctx->GetU32(0)));
        ctx->SetS32(3,5177344);
        // Table pointer for the sixth object: 5177344 + 4384 = 5181728.
        ctx->SetS32(3,ctx->GetS32(3)+4384);
        ctx->SetU64(4,ctx->GetU64(16)+ctx->GetU64(0));
        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(16)+32));
        ctx->SetS32(5,1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+8, ctx->GetU32(3));
        ctx->SetS32(3,-257);
        ctx->SetU64(2,ctx->GetU64(2)&ctx->GetU64(3));
        ctx->SetU64(2,ctx->GetU64(2)&ctx->GetU64(21));
        ctx->SetU64(31,3845320);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+32, ctx->GetU32(2));
        sub_003ACDE8(ctx,ram);
        ctx->SetS32(3,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(16)+8));
        ctx->SetS32(4,4849664);
        // Sixth object recorded at 4849664 - 2616 = 4847048.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4)+4294964680u, ctx->GetU32(16));
        ctx->SetU64(6,ctx->GetU64(17)+ctx->GetU64(0));
        ctx->SetS32(4,(int)(short)Ps2Memory.Read16(ctx,ram,ctx->GetU32(3)+8));
        // The loads come in a different order from the earlier blocks, but registers 2, 5 and 7
        // end with the same kinds of values before the call.
        ctx->SetU64(5,ctx->GetU64(18)+ctx->GetU64(0));
        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(3)+12));
        ctx->SetS32(7,749);
        uint callTarget4 = ctx->GetU32(2);
        ctx->SetU64(31,3845360);
        ctx->SetS32(4,ctx->GetS32(16)+ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callTarget4, ctx, ram);
        ctx->SetS32(6,4849664);
        // The word at 4849664 - 2496 = 4847168 holds a node pointer. When it is non-zero, its word
        // at offset 16 is written back in its place, taking that node off the list. When it is
        // zero the else branch builds a node.
        ctx->SetS32(16,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(6)+4294964800u));
        bool isEmpty = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(2,4849664);
        if (!(isEmpty)) {
        ctx->SetS32(3,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(16)));
        ctx->SetS32(4,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(16)+0x00000010));
        // Register 5 gets the word at 4849664 - 8332 = 4841332. Its offsets 0, 4 and 8 serve as a
        // limit, a count and an array base below, and the same word is passed to sub_003B35D8 at
        // the end.
        ctx->SetS32(5,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(2)+4294958964u));
        // Sets bit 2 (value 4) in the node's first word; the full-array path clears it again.
        ctx->SetU64(3,ctx->GetU64(3)|4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6)+4294964800u, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        ctx->SetS32(4,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(5)+4));
        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(5)+0));
        // Signed compare of the count at +4 against the limit at +0. Example: count 3 and limit 8
        // store the node at base + 12 and write 4 back as the count.
        ctx->SetU64(2,(ulong)((ctx->GetS64(4) < ctx->GetS64(2))?1:0));
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(5)+8));
        // The count is shifted left by 2 because entries are 4 bytes wide.
        ctx->SetS32(3,(int)ctx->GetU32(4)<<2);
        ctx->SetS32(4,ctx->GetS32(4)+1);
        ctx->SetS32(3,ctx->GetS32(3)+ctx->GetS32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5)+4, ctx->GetU32(4));
        }
        else {
        // -5 clears only bit 2, undoing the flag set above when the count is not below the limit.
        ctx->SetS32(2,-5);
        ctx->SetU64(2,ctx->GetU64(3)&ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        }
        // Register 17 = node + 12, the argument for sub_00364250 and, on a zero result, for
        // sub_003B3B98.
        ctx->SetS32(17,ctx->GetS32(16)+12);
        ctx->SetU64(31,3845468);
        ctx->SetU64(4,ctx->GetU64(17)+ctx->GetU64(0));
        sub_00364250(ctx,ram);
        // A zero result leads to sub_003B3B98 with node + 12 and 0. Register 8 is set to the node
        // again after that call, so it holds the node on both paths.
        bool hasEntry = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(8,ctx->GetU64(16)+ctx->GetU64(0));
        if (!(hasEntry)) {
        ctx->SetU64(4,ctx->GetU64(17)+ctx->GetU64(0));
        ctx->SetU64(31,3845488);
        ctx->SetU64(5,ctx->GetU64(0)+ctx->GetU64(0));
        sub_003B3B98(ctx,ram);
        ctx->SetU64(8,ctx->GetU64(16)+ctx->GetU64(0));
        }
        }
        else {
        // With no node available, sub_003AD6B8 is called with the word at 5413144 and 20, its
        // result goes to sub_003A4BC0, and the pointer that call returns becomes the node.
        ctx->SetS32(4,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(30)+4294940952u));
        ctx->SetU64(31,3845508);
        ctx->SetS32(5,20);
        sub_003AD6B8(ctx,ram);
        ctx->SetU64(31,3845516);
        ctx->SetU64(4,ctx->GetU64(2)+ctx->GetU64(0));
        sub_003A4BC0(ctx,ram);
        ctx->SetU64(8,ctx->GetU64(2)+ctx->GetU64(0));
        }
        ctx->SetS32(3,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(8)));
        ctx->SetS32(2,5439488);
        // -16580608 | 65535 gives the mask 0xFF03FFFF, and 262144 is bit 18, so bits 18 to 23 of
        // the node's first word become 1 in that field. Example: 0x00FC0001 becomes 0x00040001.
        ctx->SetS32(19,-16580608);
        // Records the node at 5439488 - 21492 = 5417996 before its table call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2)+4294945804u, ctx->GetU32(8));
        ctx->SetU64(19,ctx->GetU64(19)|65535);
        ctx->SetS32(5,262144);
        ctx->SetU64(3,ctx->GetU64(3)&ctx->GetU64(19));
        ctx->SetS32(2,5177344);
        // Register 21 is reused as 5181280, the value register 18 had for the earlier calls, and
        // passed in register 5 from here on. The later masks load -513 into register 4 instead.
        ctx->SetS32(21,ctx->GetS32(2)+3936);
        ctx->SetU64(3,ctx->GetU64(3)|ctx->GetU64(5));
        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(8)+8));
        ctx->SetS32(6,5177344);
        ctx->SetS32(6,ctx->GetS32(6)+3848);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetU32(3));
        ctx->SetS32(7,754);
        ctx->SetU64(5,ctx->GetU64(21)+ctx->GetU64(0));
        ctx->SetS32(22,5439488);
        // The node's call data comes from the table pointer at its offset 8: target at +12, signed
        // offset at +8.
        ctx->SetS32(3,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(2)+12));
        ctx->SetS32(4,(int)(short)Ps2Memory.Read16(ctx,ram,ctx->GetU32(2)+8));
        ctx->SetS32(2,5177344);
        ctx->SetS32(4,ctx->GetS32(8)+ctx->GetS32(4));
        uint callTarget5 = ctx->GetU32(3);
        ctx->SetU64(31,3845612);
        // Register 30 = 5177344 + 4928 = 5182272, the value register 19 had before. It becomes the
        // table pointer stored at offset 8 by the next seven objects.
        ctx->SetS32(30,ctx->GetS32(2)+4928);
        RuntimeDispatcher.CallIndirect(callTarget5, ctx, ram);
        ctx->SetS32(2,5439488);
        ctx->SetU64(31,3845624);
        // Zeroes the word at 5439488 - 21500 = 5417988, then sub_003A9290 runs.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2)+4294945796u, ctx->GetU32(0));
        sub_003A9290(ctx,ram);
        // 1065353216 is the IEEE-754 single-precision bit pattern of 1.0. It passes through FPU
        // register 0 and is stored as raw bits.
        ctx->SetS32(1,1065353216);
        ctx->SetFpuBits(0,ctx->GetU32(1));
        ctx->SetS32(3,5439488);
        ctx->SetS32(5,5439488);
        // Register 2 = 5439488 - 21592 = 5417896, the same address written through register 3 +
        // 4294945704u, so that store is offset 0 of this block. Offsets 0 to 12 get 1.0 and
        // offsets 16 to 28 get zero.
        ctx->SetS32(2,ctx->GetS32(3)+-21592);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3)+4294945704u, ctx->GetFpuBits(0));
        ctx->SetS32(7,5439488);
        ctx->SetS32(4,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(5)+4294940956u));
        // Register 6 = 5439488 - 21616 = 5417872, the same address written through register 7 +
        // 4294945680u. In this block offsets 0 and 12 get 1.0 and offsets 4, 8, 16 and 20 get
        // zero.
        ctx->SetS32(6,ctx->GetS32(7)+-21616);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2)+28, ctx->GetU32(0));
        ctx->SetS32(5,40);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7)+4294945680u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6)+12, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6)+20, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2)+4, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2)+8, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2)+12, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2)+16, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2)+20, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2)+24, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6)+4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6)+8, ctx->GetU32(0));
        ctx->SetU64(31,3845720);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6)+16, ctx->GetU32(0));
        // Starts the last seven objects. Each comes from sub_003ACFC8 with the word at 5413148 and
        // 40, then goes through sub_003ACB48 with 9 and sub_003A2418 with object + 12 and 8.
        sub_003ACFC8(ctx,ram);
        ctx->SetU64(16,ctx->GetU64(2)+ctx->GetU64(0));
        ctx->SetS32(17,3538944);
        // Register 17 = 3538944 + 23448 = 3562392, stored at offset 36 of this object. The later
        // six add 24536, 24904, 26176, 26616, 27016 and 29048 to the same base.
        ctx->SetS32(17,ctx->GetS32(17)+23448);
        ctx->SetU64(4,ctx->GetU64(16)+ctx->GetU64(0));
        ctx->SetU64(31,3845744);
        ctx->SetS32(5,9);
        sub_003ACB48(ctx,ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+8, ctx->GetU32(30));
        ctx->SetS32(4,ctx->GetS32(16)+12);
        ctx->SetU64(31,3845760);
        ctx->SetS32(5,8);
        sub_003A2418(ctx,ram);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16)+32, (byte)(ctx->GetU32(0)));
        // Here the two masks sit in registers 4 (-257) and 5 (-513); the later blocks load both
        // into register 4 in turn, with the same effect of clearing bits 8 and 9.
        ctx->SetS32(4,-257);
        ctx->SetS32(3,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(16)));
        ctx->SetS32(18,5111808);
        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(16)+32));
        ctx->SetS32(5,-513);
        // Register 18 = 5111808 + 5584 = 5117392 is the table pointer for all seven, and register
        // 20 = 5117400. The offset is read at 5117400 and the target at 5117404.
        ctx->SetS32(18,ctx->GetS32(18)+5584);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+36, ctx->GetU32(17));
        ctx->SetU64(2,ctx->GetU64(2)&ctx->GetU64(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+8, ctx->GetU32(18));
        ctx->SetU64(2,ctx->GetU64(2)&ctx->GetU64(5));
        // The first word gets the same bits 18 to 23 update as the node, from the register 19 mask
        // and 262144.
        ctx->SetU64(3,ctx->GetU64(3)&ctx->GetU64(19));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+32, ctx->GetU32(2));
        ctx->SetS32(4,262144);
        ctx->SetU64(3,ctx->GetU64(3)|ctx->GetU64(4));
        // Records the object at 5439488 - 21560 = 5417928 (register 22 holds 5439488). The next
        // six go to -21556 through -21536, one word apart.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22)+4294945736u, ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        ctx->SetS32(20,ctx->GetS32(18)+8);
        ctx->SetS32(6,5177344);
        ctx->SetS32(6,ctx->GetS32(6)+3848);
        ctx->SetS32(7,781);
        ctx->SetS32(4,(int)(short)Ps2Memory.Read16(ctx,ram,ctx->GetU32(18)+8));
        // Register 5 = 5181280 from register 21 and register 6 = 5181192, as for the node's call.
        ctx->SetU64(5,ctx->GetU64(21)+ctx->GetU64(0));
        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(20)+4));
        uint callTarget6 = ctx->GetU32(2);
        ctx->SetU64(31,3845864);
        ctx->SetS32(4,ctx->GetS32(16)+ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callTarget6, ctx, ram);
        // Register 5 holds 5439488 only to form the source address, and is then replaced by 40.
        ctx->SetS32(5,5439488);
        ctx->SetS32(4,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(5)+4294940956u));
        ctx->SetU64(31,3845880);
        ctx->SetS32(5,40);
        sub_003ACFC8(ctx,ram);
        ctx->SetU64(16,ctx->GetU64(2)+ctx->GetU64(0));
        ctx->SetS32(17,3538944);
        ctx->SetS32(17,ctx->GetS32(17)+24536);
        ctx->SetU64(4,ctx->GetU64(16)+ctx->GetU64(0));
        ctx->SetU64(31,3845904);
        ctx->SetS32(5,9);
        sub_003ACB48(ctx,ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+8, ctx->GetU32(30));
        ctx->SetS32(4,ctx->GetS32(16)+12);
        ctx->SetU64(31,3845920);
        ctx->SetS32(5,8);
        sub_003A2418(ctx,ram);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16)+32, (byte)(ctx->GetU32(0)));
        ctx->SetS32(4,-257);
        ctx->SetS32(3,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(16)));
        ctx->SetS32(6,5177344);
        ctx->SetS32(6,ctx->GetS32(6)+3848);
        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(16)+32));
        ctx->SetS32(7,784);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+36, ctx->GetU32(17));
        ctx->SetU64(3,ctx->GetU64(3)&ctx->GetU64(19));
        ctx->SetU64(2,ctx->GetU64(2)&ctx->GetU64(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+8, ctx->GetU32(18));
        ctx->SetS32(4,-513);
        ctx->SetU64(5,ctx->GetU64(21)+ctx->GetU64(0));
        ctx->SetU64(2,ctx->GetU64(2)&ctx->GetU64(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+32, ctx->GetU32(2));
        ctx->SetS32(4,262144);
        ctx->SetS32(2,5439488);
        ctx->SetU64(3,ctx->GetU64(3)|ctx->GetU64(4));
        // Second of the seven, recorded at 5439488 - 21556 = 5417932.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2)+4294945740u, ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        ctx->SetS32(4,(int)(short)Ps2Memory.Read16(ctx,ram,ctx->GetU32(18)+8));
        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(20)+4));
        uint callTarget7 = ctx->GetU32(2);
        ctx->SetU64(31,3846016);
        ctx->SetS32(4,ctx->GetS32(16)+ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callTarget7, ctx, ram);
        ctx->SetS32(3,5439488);
        ctx->SetS32(5,40);
        ctx->SetU64(31,3846032);
        ctx->SetS32(4,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(3)+4294940956u));
        sub_003ACFC8(ctx,ram);
        ctx->SetU64(16,ctx->GetU64(2)+ctx->GetU64(0));
        ctx->SetS32(17,3538944);
        ctx->SetS32(17,ctx->GetS32(17)+24904);
        ctx->SetU64(4,ctx->GetU64(16)+ctx->GetU64(0));
        ctx->SetU64(31,3846056);
        ctx->SetS32(5,9);
        sub_003ACB48(ctx,ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+8, ctx->GetU32(30));
        ctx->SetS32(4,ctx->GetS32(16)+12);
        ctx->SetU64(31,3846072);
        ctx->SetS32(5,8);
        sub_003A2418(ctx,ram);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16)+32, (byte)(ctx->GetU32(0)));
        ctx->SetS32(4,-257);
        ctx->SetS32(3,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(16)));
        ctx->SetS32(6,5177344);
        ctx->SetS32(6,ctx->GetS32(6)+3848);
        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(16)+32));
        ctx->SetS32(7,787);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+36, ctx->GetU32(17));
        ctx->SetU64(3,ctx->GetU64(3)&ctx->GetU64(19));
        ctx->SetU64(2,ctx->GetU64(2)&ctx->GetU64(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+8, ctx->GetU32(18));
        ctx->SetS32(4,-513);
        ctx->SetU64(5,ctx->GetU64(21)+ctx->GetU64(0));
        ctx->SetU64(2,ctx->GetU64(2)&ctx->GetU64(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+32, ctx->GetU32(2));
        ctx->SetS32(4,262144);
        ctx->SetS32(2,5439488);
        ctx->SetU64(3,ctx->GetU64(3)|ctx->GetU64(4));
        // Third of the seven, at 5439488 - 21552 = 5417936.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2)+4294945744u, ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        ctx->SetS32(4,(int)(short)Ps2Memory.Read16(ctx,ram,ctx->GetU32(18)+8));
        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(20)+4));
        uint callTarget8 = ctx->GetU32(2);
        ctx->SetU64(31,3846168);
        ctx->SetS32(4,ctx->GetS32(16)+ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callTarget8, ctx, ram);
        ctx->SetS32(3,5439488);
        ctx->SetS32(5,40);
        ctx->SetU64(31,3846184);
        ctx->SetS32(4,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(3)+4294940956u));
        sub_003ACFC8(ctx,ram);
        ctx->SetU64(16,ctx->GetU64(2)+ctx->GetU64(0));
        ctx->SetS32(17,3538944);
        ctx->SetS32(17,ctx->GetS32(17)+26176);
        ctx->SetU64(4,ctx->GetU64(16)+ctx->GetU64(0));
        ctx->SetU64(31,3846208);
        ctx->SetS32(5,9);
        sub_003ACB48(ctx,ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+8, ctx->GetU32(30));
        ctx->SetS32(4,ctx->GetS32(16)+12);
        ctx->SetU64(31,3846224);
        ctx->SetS32(5,8);
        sub_003A2418(ctx,ram);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16)+32, (byte)(ctx->GetU32(0)));
        ctx->SetS32(4,-257);
        ctx->SetS32(3,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(16)));
        ctx->SetS32(6,5177344);
        ctx->SetS32(6,ctx->GetS32(6)+3848);
        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(16)+32));
        ctx->SetS32(7,790);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+36, ctx->GetU32(17));
        ctx->SetU64(3,ctx->GetU64(3)&ctx->GetU64(19));
        ctx->SetU64(2,ctx->GetU64(2)&ctx->GetU64(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+8, ctx->GetU32(18));
        ctx->SetS32(4,-513);
        ctx->SetU64(5,ctx->GetU64(21)+ctx->GetU64(0));
        ctx->SetU64(2,ctx->GetU64(2)&ctx->GetU64(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+32, ctx->GetU32(2));
        ctx->SetS32(4,262144);
        ctx->SetS32(2,5439488);
        ctx->SetU64(3,ctx->GetU64(3)|ctx->GetU64(4));
        // Fourth of the seven, at 5439488 - 21548 = 5417940.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2)+4294945748u, ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        ctx->SetS32(4,(int)(short)Ps2Memory.Read16(ctx,ram,ctx->GetU32(18)+8));
        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(20)+4));
        uint callTarget9 = ctx->GetU32(2);
        ctx->SetU64(31,3846320);
        ctx->SetS32(4,ctx->GetS32(16)+ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callTarget9, ctx, ram);
        ctx->SetS32(3,5439488);
        ctx->SetS32(5,40);
        ctx->SetU64(31,3846336);
        ctx->SetS32(4,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(3)+4294940956u));
        sub_003ACFC8(ctx,ram);
        ctx->SetU64(16,ctx->GetU64(2)+ctx->GetU64(0));
        ctx->SetS32(17,3538944);
        ctx->SetS32(17,ctx->GetS32(17)+26616);
        ctx->SetU64(4,ctx->GetU64(16)+ctx->GetU64(0));
        ctx->SetU64(31,3846360);
        ctx->SetS32(5,9);
        sub_003ACB48(ctx,ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+8, ctx->GetU32(30));
        ctx->SetS32(4,ctx->GetS32(16)+12);
        ctx->SetU64(31,3846376);
        ctx->SetS32(5,8);
        sub_003A2418(ctx,ram);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16)+32, (byte)(ctx->GetU32(0)));
        ctx->SetS32(4,-257);
        ctx->SetS32(3,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(16)));
        ctx->SetS32(6,5177344);
        ctx->SetS32(6,ctx->GetS32(6)+3848);
        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(16)+32));
        ctx->SetS32(7,793);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+36, ctx->GetU32(17));
        ctx->SetU64(3,ctx->GetU64(3)&ctx->GetU64(19));
        ctx->SetU64(2,ctx->GetU64(2)&ctx->GetU64(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+8, ctx->GetU32(18));
        ctx->SetS32(4,-513);
        ctx->SetU64(5,ctx->GetU64(21)+ctx->GetU64(0));
        ctx->SetU64(2,ctx->GetU64(2)&ctx->GetU64(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+32, ctx->GetU32(2));
        ctx->SetS32(4,262144);
        ctx->SetS32(2,5439488);
        ctx->SetU64(3,ctx->GetU64(3)|ctx->GetU64(4));
        // Fifth of the seven, at 5439488 - 21544 = 5417944.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2)+4294945752u, ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        ctx->SetS32(4,(int)(short)Ps2Memory.Read16(ctx,ram,ctx->GetU32(18)+8));
        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(20)+4));
        uint callTarget10 = ctx->GetU32(2);
        ctx->SetU64(31,3846472);
        ctx->SetS32(4,ctx->GetS32(16)+ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callTarget10, ctx, ram);
        ctx->SetS32(3,5439488);
        ctx->SetS32(5,40);
        ctx->SetU64(31,3846488);
        ctx->SetS32(4,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(3)+4294940956u));
        sub_003ACFC8(ctx,ram);
        ctx->SetU64(16,ctx->GetU64(2)+ctx->GetU64(0));
        ctx->SetS32(17,3538944);
        ctx->SetS32(17,ctx->GetS32(17)+27016);
        ctx->SetU64(4,ctx->GetU64(16)+ctx->GetU64(0));
        ctx->SetU64(31,3846512);
        ctx->SetS32(5,9);
        sub_003ACB48(ctx,ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+8, ctx->GetU32(30));
        ctx->SetS32(4,ctx->GetS32(16)+12);
        ctx->SetU64(31,3846528);
        ctx->SetS32(5,8);
        sub_003A2418(ctx,ram);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16)+32, (byte)(ctx->GetU32(0)));
        ctx->SetS32(4,-257);
        ctx->SetS32(3,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(16)));
        ctx->SetS32(6,5177344);
        ctx->SetS32(6,ctx->GetS32(6)+3848);
        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(16)+32));
        ctx->SetS32(7,796);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+36, ctx->GetU32(17));
        ctx->SetU64(3,ctx->GetU64(3)&ctx->GetU64(19));
        ctx->SetU64(2,ctx->GetU64(2)&ctx->GetU64(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+8, ctx->GetU32(18));
        ctx->SetS32(4,-513);
        ctx->SetU64(5,ctx->GetU64(21)+ctx->GetU64(0));
        ctx->SetU64(2,ctx->GetU64(2)&ctx->GetU64(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+32, ctx->GetU32(2));
        ctx->SetS32(4,262144);
        ctx->SetS32(2,5439488);
        ctx->SetU64(3,ctx->GetU64(3)|ctx->GetU64(4));
        // Sixth of the seven, at 5439488 - 21540 = 5417948.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2)+4294945756u, ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        ctx->SetS32(4,(int)(short)Ps2Memory.Read16(ctx,ram,ctx->GetU32(18)+8));
        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(20)+4));
        uint callTarget11 = ctx->GetU32(2);
        ctx->SetU64(31,3846624);
        ctx->SetS32(4,ctx->GetS32(16)+ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callTarget11, ctx, ram);
        ctx->SetS32(3,5439488);
        ctx->SetS32(5,40);
        ctx->SetU64(31,3846640);
        ctx->SetS32(4,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(3)+4294940956u));
        sub_003ACFC8(ctx,ram);
        ctx->SetU64(16,ctx->GetU64(2)+ctx->GetU64(0));
        ctx->SetS32(17,3538944);
        ctx->SetS32(17,ctx->GetS32(17)+29048);
        ctx->SetU64(4,ctx->GetU64(16)+ctx->GetU64(0));
        ctx->SetU64(31,3846664);
        ctx->SetS32(5,9);
        sub_003ACB48(ctx,ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+8, ctx->GetU32(30));
        ctx->SetS32(4,ctx->GetS32(16)+12);
        ctx->SetU64(31,3846680);
        ctx->SetS32(5,8);
        sub_003A2418(ctx,ram);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16)+32, (byte)(ctx->GetU32(0)));
        ctx->SetS32(4,-257);
        ctx->SetS32(3,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(16)));
        ctx->SetU64(5,ctx->GetU64(21)+ctx->GetU64(0));
        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(16)+32));
        ctx->SetS32(7,801);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+36, ctx->GetU32(17));
        ctx->SetU64(3,ctx->GetU64(3)&ctx->GetU64(19));
        ctx->SetU64(2,ctx->GetU64(2)&ctx->GetU64(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+8, ctx->GetU32(18));
        ctx->SetS32(4,-513);
        ctx->SetS32(6,5177344);
        ctx->SetS32(6,ctx->GetS32(6)+3848);
        ctx->SetU64(2,ctx->GetU64(2)&ctx->GetU64(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+32, ctx->GetU32(2));
        ctx->SetS32(4,262144);
        ctx->SetS32(2,5439488);
        ctx->SetU64(3,ctx->GetU64(3)|ctx->GetU64(4));
        // Last of the seven, at 5439488 - 21536 = 5417952.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2)+4294945760u, ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        ctx->SetS32(4,(int)(short)Ps2Memory.Read16(ctx,ram,ctx->GetU32(18)+8));
        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(20)+4));
        uint callTarget12 = ctx->GetU32(2);
        ctx->SetU64(31,3846776);
        ctx->SetS32(4,ctx->GetS32(16)+ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callTarget12, ctx, ram);
        ctx->SetS32(4,5439488);
        ctx->SetU64(5,ctx->GetU64(0)+ctx->GetU64(0));
        // sub_0047C480 gets 5439488 - 26216 = 5413272 in register 4, zero in register 5 and 16 in
        // register 6.
        ctx->SetS32(4,ctx->GetS32(4)+-26216);
        ctx->SetU64(31,3846796);
        ctx->SetS32(6,16);
        sub_0047C480(ctx,ram);
        ctx->SetS32(3,4849664);
        ctx->SetU64(31,3846808);
        // sub_003B35D8 gets the same word at 4841332 that gave the limit, count and array in the
        // list branch.
        ctx->SetS32(4,(int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(3)+4294958964u));
        sub_003B35D8(ctx,ram);
        // The restores read the offsets used by the saves, so each saved register gets back its
        // value from entry.
        ctx->SetVec(16,Ps2Memory.Read128(ctx,ram,ctx->GetU32(29)+144));
        ctx->SetVec(17,Ps2Memory.Read128(ctx,ram,ctx->GetU32(29)+128));
        ctx->SetVec(18,Ps2Memory.Read128(ctx,ram,ctx->GetU32(29)+112));
        ctx->SetVec(19,Ps2Memory.Read128(ctx,ram,ctx->GetU32(29)+96));
        ctx->SetVec(20,Ps2Memory.Read128(ctx,ram,ctx->GetU32(29)+80));
        ctx->SetVec(21,Ps2Memory.Read128(ctx,ram,ctx->GetU32(29)+64));
        ctx->SetVec(22,Ps2Memory.Read128(ctx,ram,ctx->GetU32(29)+48));
        ctx->SetVec(23,Ps2Memory.Read128(ctx,ram,ctx->GetU32(29)+32));
        ctx->SetVec(30,Ps2Memory.Read128(ctx,ram,ctx->GetU32(29)+16));
        ctx->SetU64(31,Ps2Memory.Read64(ctx,ram,ctx->GetU32(29)+0));
        // Adds back the 160 bytes, so register 29 equals its value at entry.
        ctx->SetS32(29,ctx->GetS32(29)+160);
        // Leaves through OnReturn with register 31 as restored from the frame, the value it had at
        // entry, not one of the values set before the calls.
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
    }
}

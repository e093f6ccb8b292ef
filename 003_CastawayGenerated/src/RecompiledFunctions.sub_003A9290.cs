/*
 * Works only on the emulated register file in ctx and the ram buffer, building objects in emulated
 * memory and wiring them together. Two sub_003B35D8 calls, each given the word at 4841332, bracket
 * all of the work. Between them, eleven objects are set up through sub_003ACFC8, sub_003ACB48 and
 * sub_003A2418, and each is passed to sub_003A26B0 with its own address in register 5. Then an
 * object published at 4847028, plus one new object per round, is attached through table-driven
 * calls to values that sub_003A2AB8 returns for those same eleven addresses, in the same order. A
 * last object is stored at 5417992 before the saved registers are restored.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes a pointer to the register file and the base of emulated RAM, and returns nothing in
    /// C#. Its effects are the memory it writes and the registers it leaves behind. Registers 16 to
    /// 23 and 30 are restored from the frame as full 128-bit values, register 31 as 64 bits, and
    /// register 29 ends where it began. Registers 2 to 8 keep whatever the last steps put there.
    /// Arguments to every callee travel in registers 4 to 7, and results come back in register 2
    /// exactly as the callee left them.
    /// </summary>
    public static unsafe void sub_003A9290(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        // CheckEntry gets the entry address 3838608, which is 0x3A9290 as in the method name. When
        // it returns true, the method exits before the stack pointer moves or any register is
        // saved, so nothing below runs and nothing needs to be undone. Every path that gets past
        // this line runs straight to the OnReturn call at the bottom, because the body has no
        // other return.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3838608, ctx, ram)) return;
        (*ctx).SetS32(2, 4849664);
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -160);
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294958964u));
        // Register 29 serves as the stack pointer. It was just lowered by 160 and is raised by 160
        // again at the end. The frame holds nine 16-byte slots at offsets 16 through 144 for
        // registers 30 and 23 down to 16, plus 8 bytes at offset 0 for register 31. Since 144 + 16
        // = 160, the slots fill the frame exactly. Saving all 128 bits keeps the upper halves that
        // a 64-bit store would drop. The restore at the end reads the same offsets, so moving a
        // slot means changing both places.
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 144u, (*ctx).GetVec(16));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128u, (*ctx).GetVec(17));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetVec(18));
        (*ctx).SetS32(17, 5111808);
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(19));
        (*ctx).SetS32(17, (*ctx).GetS32(17) + 5584);
        // Registers 19 and 20 are loaded just below with -513 and -257. These are all ones except
        // for bit 9 and bit 8 respectively, so ANDing with both clears exactly those two bits of
        // the +32 word of each of the first eleven objects. Both registers are later reused for
        // call results and other masks, which is why the final object loads the same two constants
        // into registers 4 and 5.
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(20));
        (*ctx).SetS32(19, -513);
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(21));
        (*ctx).SetS32(20, -257);
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(22));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(23));
        // Register 23 is set to 5439488 below, and register 30 to 4849664. Both serve as base
        // addresses for loads with wrapped offsets. 5439488 + 4294940956 wraps modulo 2^32 to
        // 5439488 - 26340 = 5413148, and 4849664 + 4294964684 wraps to 4849664 - 2612 = 4847052.
        // Later code computes the same two addresses directly as 5439488 + -26340 and 4849664 +
        // -2612, so a change to one form must be matched in the other.
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(30));
        (*ctx).SetS32(23, 5439488);
        // Only 64 bits of register 31 are saved, at offset 0, and only 64 are read back before
        // OnReturn. Because register 31 is overwritten before every call below, this saved copy is
        // the only place its entry value survives.
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0u, (*ctx).GetU64(31));
        (*ctx).SetU64(31, 3838688);
        (*ctx).SetS32(30, 4849664);
        // Register 4 holds the word at 4849664 + 4294958964, which wraps to 4849664 - 8332 =
        // 4841332. Register 31 is set to 3838688, 80 bytes past the entry address, and every later
        // call gets a larger value of the same kind in register 31 before it runs. The end of the
        // method calls sub_003B35D8 again with the word re-read from the same 4841332, so the two
        // calls enclose all the object setup. Any exit added between them would skip the second
        // call.
        sub_003B35D8(ctx, ram);
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(23) + 4294940956u));
        (*ctx).SetU64(31, 3838700);
        (*ctx).SetS32(5, 40);
        // The first eleven objects all start the same way. Register 4 holds the word at 5413148,
        // read through register 23, and register 5 holds 40 for sub_003ACFC8. The call's result in
        // register 2 then becomes the object address in register 16. Values are copied throughout
        // by adding register 0, which works only because register 0 reads as zero; the null tests
        // further down compare against that same register.
        sub_003ACFC8(ctx, ram);
        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(18, 3866624);
        (*ctx).SetS32(18, (*ctx).GetS32(18) + -28776);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 3838724);
        (*ctx).SetS32(5, 9);
        // sub_003ACB48 gets the new object in register 4 and 9 in register 5. Just before,
        // register 18 was set to 3866624 - 28776 = 3837848. That is the word every one of the
        // first eleven objects receives at +36, and register 18 keeps it until the first
        // sub_003A2AB8 round reuses the register.
        sub_003ACB48(ctx, ram);
        (*ctx).SetS32(2, 5177344);
        (*ctx).SetS32(4, (*ctx).GetS32(16) + 12);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 4928);
        (*ctx).SetS32(5, 8);
        (*ctx).SetU64(31, 3838748);
        // The word at +8 is set to 5177344 + 4928 = 5182272. Then sub_003A2418 is called on the
        // region starting at +12, with 8 in register 5. The +8 word is replaced with register 17
        // only after that call returns, so anything the call reads from +8 sees 5182272. Moving
        // the replacement above the call would change what it sees.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(2));
        sub_003A2418(ctx, ram);
        // A zero byte is stored at +32 and the whole word there is read back. Because PS2 memory
        // is little-endian, the byte at +32 is the word's low byte, so that byte is already zero
        // when bits 8 and 9 are cleared with registers 20 and 19. For example, a word of
        // 0x12345FFF becomes 0x12345F00 after the byte store and 0x12345C00 after both masks, with
        // bits 10 and up left untouched.
        Castaway.Core.Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(16) + 32u, (byte)((*ctx).GetU32(0)));
        (*ctx).SetS32(3, 5439488);
        (*ctx).SetS32(3, (*ctx).GetS32(3) + -21480);
        // The next lines set register 3 to 5439488 - 21480 = 5418008. Registers 22 and 21 then
        // take 5418008 + 196 = 5418204 and 5418008 + 176 = 5418184, which become the register-5
        // values for the fifth and fourth sub_003A26B0 calls. Later code derives further addresses
        // from the same 5418008 base, by adding 652, 376, 700, 360, 200 and 628 to it.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(17));
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 32u));
        (*ctx).SetS32(22, (*ctx).GetS32(3) + 196);
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(30) + 4294964684u));
        (*ctx).SetS32(21, (*ctx).GetS32(3) + 176);
        (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(20));
        // +36 gets 3837848 from register 18. It is written between the read of +32 and the
        // write-back of that word's masked value. This is fine because the two fields do not
        // overlap: one covers +32 to +35 and the other +36 to +39.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 36u, (*ctx).GetU32(18));
        (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(19));
        (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // Register 6 gets a copy of the object address as the third argument for sub_003A26B0.
        // Register 4 is set from the word at 4847052, read through register 30, plus 12. For this
        // first object, register 5 is 5439488 - 21080 = 5418408, and the same 5418408 is passed
        // again to the first sub_003A2AB8 call once all eleven objects are done.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 32u, (*ctx).GetU32(2));
        (*ctx).SetS32(5, 5439488);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + -21080);
        (*ctx).SetU64(31, 3838816);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 12);
        // sub_003A26B0 receives the word at 4847052 plus 12, this object's address in register 5,
        // and the object itself. This method never reads the object address again after the call,
        // so register 16 is free to take the next object.
        sub_003A26B0(ctx, ram);
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(23) + 4294940956u));
        (*ctx).SetU64(31, 3838828);
        (*ctx).SetS32(5, 40);
        // The second object repeats every step of the first, with 5439488 - 21348 = 5418140 in
        // register 5 at its sub_003A26B0 call. The constants 5182272 and 5117392, the +36 word in
        // register 18 and the masks in registers 19 and 20 are reused unchanged. Each block
        // reloads registers 4 to 6 itself, so no block depends on argument registers surviving the
        // previous call.
        sub_003ACFC8(ctx, ram);
        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(5, 9);
        (*ctx).SetU64(31, 3838844);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        sub_003ACB48(ctx, ram);
        (*ctx).SetS32(6, 5177344);
        (*ctx).SetS32(4, (*ctx).GetS32(16) + 12);
        (*ctx).SetS32(6, (*ctx).GetS32(6) + 4928);
        (*ctx).SetS32(5, 8);
        (*ctx).SetU64(31, 3838868);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(6));
        sub_003A2418(ctx, ram);
        Castaway.Core.Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(16) + 32u, (byte)((*ctx).GetU32(0)));
        (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(17));
        (*ctx).SetS32(5, 5439488);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + -21348);
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 32u));
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(30) + 4294964684u));
        (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(20));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 36u, (*ctx).GetU32(18));
        (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(19));
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 12);
        (*ctx).SetU64(31, 3838920);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 32u, (*ctx).GetU32(2));
        // The indirect target and second-argument registers vary between blocks: 5182272 passes
        // through register 2, 3 or 6 depending on the block, but the value written at +8 is the
        // same every time.
        sub_003A26B0(ctx, ram);
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(23) + 4294940956u));
        (*ctx).SetU64(31, 3838932);
        (*ctx).SetS32(5, 40);
        // Third object, built with the same sequence. Register 5 is 5439488 - 20868 = 5418620 at
        // its sub_003A26B0 call.
        sub_003ACFC8(ctx, ram);
        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(5, 9);
        (*ctx).SetU64(31, 3838948);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        sub_003ACB48(ctx, ram);
        (*ctx).SetS32(2, 5177344);
        (*ctx).SetS32(4, (*ctx).GetS32(16) + 12);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 4928);
        (*ctx).SetS32(5, 8);
        (*ctx).SetU64(31, 3838972);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(2));
        sub_003A2418(ctx, ram);
        Castaway.Core.Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(16) + 32u, (byte)((*ctx).GetU32(0)));
        (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(17));
        (*ctx).SetS32(5, 5439488);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + -20868);
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 32u));
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(30) + 4294964684u));
        (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(20));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 36u, (*ctx).GetU32(18));
        (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(19));
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 12);
        (*ctx).SetU64(31, 3839024);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 32u, (*ctx).GetU32(2));
        sub_003A26B0(ctx, ram);
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(23) + 4294940956u));
        (*ctx).SetU64(31, 3839036);
        (*ctx).SetS32(5, 40);
        // Fourth object. Register 5 for sub_003A26B0 is copied from register 21, 5418008 + 176 =
        // 5418184, which was computed while the first object was built rather than loaded here as
        // an immediate.
        sub_003ACFC8(ctx, ram);
        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(5, 9);
        (*ctx).SetU64(31, 3839052);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        sub_003ACB48(ctx, ram);
        (*ctx).SetS32(3, 5177344);
        (*ctx).SetS32(4, (*ctx).GetS32(16) + 12);
        (*ctx).SetS32(3, (*ctx).GetS32(3) + 4928);
        (*ctx).SetS32(5, 8);
        (*ctx).SetU64(31, 3839076);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(3));
        sub_003A2418(ctx, ram);
        Castaway.Core.Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(16) + 32u, (byte)((*ctx).GetU32(0)));
        (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(17));
        (*ctx).SetU64(5, (*ctx).GetU64(21) + (*ctx).GetU64(0));
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 32u));
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(30) + 4294964684u));
        (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(20));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 36u, (*ctx).GetU32(18));
        (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(19));
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 12);
        (*ctx).SetU64(31, 3839124);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 32u, (*ctx).GetU32(2));
        sub_003A26B0(ctx, ram);
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(23) + 4294940956u));
        (*ctx).SetU64(31, 3839136);
        (*ctx).SetS32(5, 40);
        // Fifth object. Register 5 is copied from register 22, 5418008 + 196 = 5418204. After the
        // eleventh object, register 22 is overwritten with the second value written at +8 for the
        // 36/28 kind of object, so this is the last time it holds an address used in register 5.
        sub_003ACFC8(ctx, ram);
        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(5, 9);
        (*ctx).SetU64(31, 3839152);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        sub_003ACB48(ctx, ram);
        (*ctx).SetS32(6, 5177344);
        (*ctx).SetS32(4, (*ctx).GetS32(16) + 12);
        (*ctx).SetS32(6, (*ctx).GetS32(6) + 4928);
        (*ctx).SetS32(5, 8);
        (*ctx).SetU64(31, 3839176);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(6));
        sub_003A2418(ctx, ram);
        Castaway.Core.Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(16) + 32u, (byte)((*ctx).GetU32(0)));
        (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(17));
        (*ctx).SetU64(5, (*ctx).GetU64(22) + (*ctx).GetU64(0));
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 32u));
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(30) + 4294964684u));
        (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(20));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 36u, (*ctx).GetU32(18));
        (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(19));
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 12);
        (*ctx).SetU64(31, 3839224);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 32u, (*ctx).GetU32(2));
        sub_003A26B0(ctx, ram);
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(23) + 4294940956u));
        (*ctx).SetU64(31, 3839236);
        (*ctx).SetS32(5, 40);
        // Sixth object. Register 5 is 5439488 - 20828 = 5418660 at its sub_003A26B0 call.
        sub_003ACFC8(ctx, ram);
        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(5, 9);
        (*ctx).SetU64(31, 3839252);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        sub_003ACB48(ctx, ram);
        (*ctx).SetS32(2, 5177344);
        (*ctx).SetS32(4, (*ctx).GetS32(16) + 12);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 4928);
        (*ctx).SetS32(5, 8);
        (*ctx).SetU64(31, 3839276);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(2));
        sub_003A2418(ctx, ram);
        Castaway.Core.Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(16) + 32u, (byte)((*ctx).GetU32(0)));
        (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(17));
        (*ctx).SetS32(5, 5439488);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + -20828);
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 32u));
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(30) + 4294964684u));
        (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(20));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 36u, (*ctx).GetU32(18));
        (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(19));
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 12);
        (*ctx).SetU64(31, 3839328);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 32u, (*ctx).GetU32(2));
        sub_003A26B0(ctx, ram);
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(23) + 4294940956u));
        (*ctx).SetU64(31, 3839340);
        (*ctx).SetS32(5, 40);
        // Seventh object. Register 5 is 5439488 - 21104 = 5418384.
        sub_003ACFC8(ctx, ram);
        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(5, 9);
        (*ctx).SetU64(31, 3839356);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        sub_003ACB48(ctx, ram);
        (*ctx).SetS32(3, 5177344);
        (*ctx).SetS32(4, (*ctx).GetS32(16) + 12);
        (*ctx).SetS32(3, (*ctx).GetS32(3) + 4928);
        (*ctx).SetS32(5, 8);
        (*ctx).SetU64(31, 3839380);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(3));
        sub_003A2418(ctx, ram);
        Castaway.Core.Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(16) + 32u, (byte)((*ctx).GetU32(0)));
        (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(17));
        (*ctx).SetS32(5, 5439488);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + -21104);
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 32u));
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(30) + 4294964684u));
        (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(20));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 36u, (*ctx).GetU32(18));
        (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(19));
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 12);
        (*ctx).SetU64(31, 3839432);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 32u, (*ctx).GetU32(2));
        sub_003A26B0(ctx, ram);
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(23) + 4294940956u));
        (*ctx).SetU64(31, 3839444);
        (*ctx).SetS32(5, 40);
        // Eighth object. Register 5 is 5439488 - 20780 = 5418708.
        sub_003ACFC8(ctx, ram);
        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(5, 9);
        (*ctx).SetU64(31, 3839460);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        sub_003ACB48(ctx, ram);
        (*ctx).SetS32(6, 5177344);
        (*ctx).SetS32(4, (*ctx).GetS32(16) + 12);
        (*ctx).SetS32(6, (*ctx).GetS32(6) + 4928);
        (*ctx).SetS32(5, 8);
        (*ctx).SetU64(31, 3839484);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(6));
        sub_003A2418(ctx, ram);
        Castaway.Core.Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(16) + 32u, (byte)((*ctx).GetU32(0)));
        (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(17));
        (*ctx).SetS32(5, 5439488);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + -20780);
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 32u));
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(30) + 4294964684u));
        (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(20));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 36u, (*ctx).GetU32(18));
        (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(19));
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 12);
        (*ctx).SetU64(31, 3839536);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 32u, (*ctx).GetU32(2));
        sub_003A26B0(ctx, ram);
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(23) + 4294940956u));
        (*ctx).SetU64(31, 3839548);
        (*ctx).SetS32(5, 40);
        // Ninth object. Register 5 is 5439488 - 21120 = 5418368.
        sub_003ACFC8(ctx, ram);
        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(5, 9);
        (*ctx).SetU64(31, 3839564);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        sub_003ACB48(ctx, ram);
        (*ctx).SetS32(2, 5177344);
        (*ctx).SetS32(4, (*ctx).GetS32(16) + 12);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 4928);
        (*ctx).SetS32(5, 8);
        (*ctx).SetU64(31, 3839588);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(2));
        sub_003A2418(ctx, ram);
        Castaway.Core.Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(16) + 32u, (byte)((*ctx).GetU32(0)));
        (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(17));
        (*ctx).SetS32(5, 5439488);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + -21120);
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 32u));
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(30) + 4294964684u));
        (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(20));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 36u, (*ctx).GetU32(18));
        (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(19));
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 12);
        (*ctx).SetU64(31, 3839640);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 32u, (*ctx).GetU32(2));
        sub_003A26B0(ctx, ram);
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(23) + 4294940956u));
        (*ctx).SetU64(31, 3839652);
        (*ctx).SetS32(5, 40);
        // Tenth object. Register 5 is 5439488 - 21280 = 5418208.
        sub_003ACFC8(ctx, ram);
        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(5, 9);
        (*ctx).SetU64(31, 3839668);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        sub_003ACB48(ctx, ram);
        (*ctx).SetS32(3, 5177344);
        (*ctx).SetS32(4, (*ctx).GetS32(16) + 12);
        (*ctx).SetS32(3, (*ctx).GetS32(3) + 4928);
        (*ctx).SetS32(5, 8);
        (*ctx).SetU64(31, 3839692);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(3));
        sub_003A2418(ctx, ram);
        Castaway.Core.Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(16) + 32u, (byte)((*ctx).GetU32(0)));
        (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(17));
        (*ctx).SetS32(5, 5439488);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + -21280);
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 32u));
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(30) + 4294964684u));
        (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(20));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 36u, (*ctx).GetU32(18));
        (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(19));
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 12);
        (*ctx).SetU64(31, 3839744);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 32u, (*ctx).GetU32(2));
        sub_003A26B0(ctx, ram);
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(23) + 4294940956u));
        (*ctx).SetU64(31, 3839756);
        (*ctx).SetS32(5, 40);
        // Eleventh object. Register 5 is 5439488 - 20852 = 5418636. In order, the eleven addresses
        // are 5418408, 5418140, 5418620, 5418184, 5418204, 5418660, 5418384, 5418708, 5418368,
        // 5418208 and 5418636. The sub_003A2AB8 calls below use the same sequence, each time with
        // the same register 4 base.
        sub_003ACFC8(ctx, ram);
        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(5, 9);
        (*ctx).SetU64(31, 3839772);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        sub_003ACB48(ctx, ram);
        (*ctx).SetS32(6, 5177344);
        (*ctx).SetS32(4, (*ctx).GetS32(16) + 12);
        (*ctx).SetS32(6, (*ctx).GetS32(6) + 4928);
        (*ctx).SetS32(5, 8);
        (*ctx).SetU64(31, 3839796);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(6));
        sub_003A2418(ctx, ram);
        Castaway.Core.Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(16) + 32u, (byte)((*ctx).GetU32(0)));
        (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(17));
        (*ctx).SetS32(5, 5439488);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + -20852);
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 32u));
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(30) + 4294964684u));
        (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(20));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 36u, (*ctx).GetU32(18));
        (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(19));
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 12);
        (*ctx).SetU64(31, 3839848);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 32u, (*ctx).GetU32(2));
        sub_003A26B0(ctx, ram);
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(30) + 4294964684u));
        (*ctx).SetS32(5, 5439488);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + -21080);
        (*ctx).SetU64(31, 3839868);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 12);
        // sub_003A2AB8 gets the same register 4 as the sub_003A26B0 calls (the word at 4847052
        // plus 12) and the first of the eleven addresses, 5418408. Its result is copied into
        // register 17, replacing 5117392, and becomes the object whose table is called once the
        // next object is built.
        sub_003A2AB8(ctx, ram);
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(23) + 4294940956u));
        (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 3839884);
        (*ctx).SetS32(5, 36);
        // From here on, objects are set up another way. sub_003ACFC8 gets 36 and sub_003ACB48 gets
        // 28. After sub_003A2418 runs, +8 is set to register 22, which now holds 5177344 + 17600 =
        // 5194944. That value replaces 5418204 in register 22 and stays there for every later
        // object of this kind.
        sub_003ACFC8(ctx, ram);
        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(5, 28);
        (*ctx).SetU64(31, 3839900);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        sub_003ACB48(ctx, ram);
        (*ctx).SetS32(2, 5177344);
        (*ctx).SetS32(4, (*ctx).GetS32(16) + 12);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 4928);
        (*ctx).SetS32(5, 8);
        (*ctx).SetU64(31, 3839924);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(2));
        sub_003A2418(ctx, ram);
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
        (*ctx).SetS32(2, 5177344);
        (*ctx).SetS32(3, -33);
        (*ctx).SetS32(22, (*ctx).GetS32(2) + 17600);
        (*ctx).SetU64(4, (*ctx).GetU64(4) & (*ctx).GetU64(3));
        // +8 follows the same two-step pattern as before: 5182272 while sub_003A2418 runs, then
        // 5194944. The word at +0 is read back only after that call and has bit 5 cleared with
        // -33. For example, 0x000000FF becomes 0x000000DF, and every other bit stays as the call
        // left it.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(22));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0u, (*ctx).GetU32(4));
        (*ctx).SetS32(3, 4849664);
        // Unlike the first eleven objects, here the whole word at +32 is zeroed rather than only
        // its low byte, and nothing is written at +36.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 32u, (*ctx).GetU32(0));
        // The finished object is published at 4849664 + 4294964660, which wraps to 4849664 - 2636
        // = 4847028. Every later round re-reads that word instead of keeping the address in a
        // register. So the object attached in each round is whatever 4847028 holds at that moment,
        // including any change made by a call in between.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 4294964660u, (*ctx).GetU32(16));
        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8u));
        (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 32u));
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 36u));
        // This is an indirect call through the table whose address is the word at +8 of the object
        // in register 17. The signed 16-bit value at table +32 is added to the object address to
        // form register 4, and the word at table +36 is the target. The cast through short
        // sign-extends, so a stored 0xFFF8 adjusts by -8: an object at 0x00520000 would be passed
        // as 0x0051FFF8.
        uint __tgt_f39984;
        __tgt_f39984 = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 3839984);
        (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
        // The target is copied into a local before register 31 and register 4 are changed, so the
        // call uses exactly the word read from the table. RuntimeDispatcher.CallIndirect resolves
        // that emulated address at run time, and the result comes back in register 2.
        Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f39984, ctx, ram);
        (*ctx).SetS32(6, 4849664);
        (*ctx).SetS32(16, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 4294964660u));
        // After the call, register 16 is loaded afresh from 4847028 and tested for zero. The
        // call's result is copied into register 18 whether or not the test passes. A zero word
        // means there is no object to attach, so its table call is skipped, but the store further
        // down still writes that zero into +12.
        bool __cond_f39998;
        bool __cond_f39998_bv;
        {{ ulong __lhs = (*ctx).GetU64(16); ulong __rhs = (*ctx).GetU64(0); __cond_f39998 = __lhs == __rhs; __cond_f39998_bv = __cond_f39998; }};
        (*ctx).SetU64(18, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        // For a non-zero object, the signed 16-bit value at +8 and the target word at +12 of its
        // table are used the same way as above. Register 5 holds 5177344 + 88 = 5177432, register
        // 6 holds 5177344 - 40 = 5177304, and register 7 holds 102.
        if (!__cond_f39998_bv)
        {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
            (*ctx).SetS32(5, 5177344);
            (*ctx).SetS32(6, 5177344);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 88);
            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 8u));
            (*ctx).SetS32(6, (*ctx).GetS32(6) + -40);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 12u));
            (*ctx).SetS32(7, 102);
            uint __tgt_f40040;
            __tgt_f40040 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3840040);
            (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f40040, ctx, ram);
        }
        (*ctx).SetS32(8, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 12u));
        // The word at +12 of the result in register 18 is the value the attach replaces. If it is
        // non-zero, the +16 and +20 entries of its own table are called with the same registers 5
        // and 6 and with 103 in register 7.
        bool __cond_f40044;
        bool __cond_f40044_bv;
        {{ ulong __lhs = (*ctx).GetU64(8); ulong __rhs = (*ctx).GetU64(0); __cond_f40044 = __lhs == __rhs; __cond_f40044_bv = __cond_f40044; }};
        (*ctx).SetS32(6, 5177344);
        // Register 6 is set to 5177344 before this test and adjusted only inside it, so on the
        // zero path register 6 ends as 5177344 rather than 5177304. Nothing after the skipped call
        // reads register 6 before setting it again.
        if (!__cond_f40044_bv)
        {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 8u));
            (*ctx).SetS32(5, 5177344);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 88);
            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16u));
            (*ctx).SetS32(6, (*ctx).GetS32(6) + -40);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20u));
            (*ctx).SetS32(7, 103);
            uint __tgt_f40088;
            __tgt_f40088 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3840088);
            (*ctx).SetS32(4, (*ctx).GetS32(8) + (*ctx).GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f40088, ctx, ram);
        }
        // +12 is overwritten with the new object only after both calls. With this order, if the
        // new and old values are the same object, its +8/+12 entry runs before its +16/+20 entry.
        // The old value also stays in register 8 for its own call until the store replaces it in
        // memory.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 12u, (*ctx).GetU32(16));
        (*ctx).SetS32(2, 4849664);
        (*ctx).SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294964660u));
        (*ctx).SetS32(3, -16580608);
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
        (*ctx).SetU64(3, (*ctx).GetU64(3) | 65535);
        (*ctx).SetS32(7, 262144);
        (*ctx).SetS32(5, 5439488);
        (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(3));
        // The word read from 4847028 into register 6 is also stored at 5439488 + 4294945776, which
        // wraps to 5439488 - 21520 = 5417968. Meanwhile register 3 becomes -16580608 | 65535 =
        // 0xFF03FFFF, and register 7 becomes 262144, which is 0x40000.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 4294945776u, (*ctx).GetU32(6));
        (*ctx).SetU64(2, (*ctx).GetU64(2) | (*ctx).GetU64(7));
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(30) + 4294964684u));
        // The +0 word of the object in register 17 has bits 18 to 23 cleared by 0xFF03FFFF and
        // then bit 18 set by 0x40000, which puts the value 1 into that six-bit field. For example,
        // 0x12FC3456 becomes 0x12003456 and then 0x12043456. Every later round applies the same
        // edit to its own two objects.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 0u, (*ctx).GetU32(2));
        (*ctx).SetS32(5, 5439488);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + -21348);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 12);
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 0u));
        (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(3));
        (*ctx).SetU64(2, (*ctx).GetU64(2) | (*ctx).GetU64(7));
        (*ctx).SetU64(31, 3840172);
        // The object from 4847028 gets the same field edit on its +0 word. Both the object whose
        // table was called and the object just attached end with 1 in bits 18 to 23.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + 0u, (*ctx).GetU32(2));
        // Second address in the sequence: register 5 is 5439488 - 21348 = 5418140, and register 4
        // is the word at 4847052 plus 12. The result goes into register 18 and is the object whose
        // table is called twice in this round.
        sub_003A2AB8(ctx, ram);
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(23) + 4294940956u));
        (*ctx).SetU64(18, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 3840188);
        (*ctx).SetS32(5, 36);
        // Each of the ten rounds from here builds one new object of the 36/28 kind and attaches it
        // at +12 of the result of the first table call. It then attaches the object from 4847028
        // at +8 of the result of a second call on the same source, and sets bits 18 to 23 of the
        // source and the new object. Only the address given to sub_003A2AB8 and the register
        // layout change between rounds.
        sub_003ACFC8(ctx, ram);
        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(5, 28);
        (*ctx).SetU64(31, 3840204);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        sub_003ACB48(ctx, ram);
        (*ctx).SetS32(3, 5177344);
        (*ctx).SetS32(4, (*ctx).GetS32(16) + 12);
        (*ctx).SetS32(3, (*ctx).GetS32(3) + 4928);
        (*ctx).SetS32(5, 8);
        (*ctx).SetU64(31, 3840228);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(3));
        sub_003A2418(ctx, ram);
        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
        (*ctx).SetS32(2, -33);
        // Register 22 still holds 5194944, so every object of this kind ends with the same value
        // at +8. Register 2 was just set to -33 for the bit-5 clear on the +0 word.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(22));
        (*ctx).SetU64(3, (*ctx).GetU64(3) & (*ctx).GetU64(2));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 32u, (*ctx).GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0u, (*ctx).GetU32(3));
        (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8u));
        (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 32u));
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 36u));
        uint __tgt_f40272;
        __tgt_f40272 = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 3840272);
        (*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4));
        // First call on the source object in register 18, through table entries +32 and +36 as in
        // the earlier call. The result is copied into register 17 in the same step that sets up
        // the test of register 16.
        Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f40272, ctx, ram);
        bool __cond_f40286;
        bool __cond_f40286_bv;
        {{ ulong __lhs = (*ctx).GetU64(16); ulong __rhs = (*ctx).GetU64(0); __cond_f40286 = __lhs == __rhs; __cond_f40286_bv = __cond_f40286; }};
        (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        // The new object in register 16 gets its +8/+12 entry called with 102 only if it is
        // non-zero. It is attached below either way.
        if (!__cond_f40286_bv)
        {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
            (*ctx).SetS32(5, 5177344);
            (*ctx).SetS32(6, 5177344);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 88);
            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 8u));
            (*ctx).SetS32(6, (*ctx).GetS32(6) + -40);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 12u));
            (*ctx).SetS32(7, 102);
            uint __tgt_f40320;
            __tgt_f40320 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3840320);
            (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f40320, ctx, ram);
        }
        (*ctx).SetS32(8, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 12u));
        // The previous value at +12 of the first result is tested next. Its +16/+20 entry runs
        // with 103 only if that value is non-zero, and register 5 was preloaded with 5177344
        // outside the branch, so the branch only adds 88.
        bool __cond_f40332;
        bool __cond_f40332_bv;
        {{ ulong __lhs = (*ctx).GetU64(8); ulong __rhs = (*ctx).GetU64(0); __cond_f40332 = __lhs == __rhs; __cond_f40332_bv = __cond_f40332; }};
        (*ctx).SetS32(5, 5177344);
        if (!__cond_f40332_bv)
        {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 8u));
            (*ctx).SetS32(6, 5177344);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 88);
            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16u));
            (*ctx).SetS32(6, (*ctx).GetS32(6) + -40);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20u));
            (*ctx).SetS32(7, 103);
            uint __tgt_f40368;
            __tgt_f40368 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3840368);
            (*ctx).SetS32(4, (*ctx).GetS32(8) + (*ctx).GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f40368, ctx, ram);
        }
        // +12 of the first result now points to the new object.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 12u, (*ctx).GetU32(16));
        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8u));
        (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 32u));
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 36u));
        uint __tgt_f40392;
        __tgt_f40392 = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 3840392);
        (*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4));
        // The table address is read again from +8 of the source before the second call instead of
        // reusing register 3. The first call and the entries it triggered run between the two
        // reads, so the second call uses whatever +8 holds by then. The result goes into register
        // 19.
        Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f40392, ctx, ram);
        (*ctx).SetS32(6, 4849664);
        (*ctx).SetS32(17, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 4294964660u));
        bool __cond_f40422;
        bool __cond_f40422_bv;
        {{ ulong __lhs = (*ctx).GetU64(17); ulong __rhs = (*ctx).GetU64(0); __cond_f40422 = __lhs == __rhs; __cond_f40422_bv = __cond_f40422; }};
        (*ctx).SetU64(19, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        // The object at 4847028 was just re-read into register 17. If it is non-zero, its +8/+12
        // entry is called with 5177344 - 88 = 5177256 in register 5 and 80 in register 7. Note
        // that the offset is -88 here, against +88 in the +12 attach.
        if (!__cond_f40422_bv)
        {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8u));
            (*ctx).SetS32(5, 5177344);
            (*ctx).SetS32(6, 5177344);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + -88);
            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 8u));
            (*ctx).SetS32(6, (*ctx).GetS32(6) + -40);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 12u));
            (*ctx).SetS32(7, 80);
            uint __tgt_f40448;
            __tgt_f40448 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3840448);
            (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f40448, ctx, ram);
        }
        (*ctx).SetS32(8, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 8u));
        bool __cond_f40468;
        bool __cond_f40468_bv;
        {{ ulong __lhs = (*ctx).GetU64(8); ulong __rhs = (*ctx).GetU64(0); __cond_f40468 = __lhs == __rhs; __cond_f40468_bv = __cond_f40468; }};
        (*ctx).SetS32(6, 5177344);
        // The old value at +8 of the second result, if there is one, gets its +16/+20 entry called
        // with 5177256 and 81 before it is replaced.
        if (!__cond_f40468_bv)
        {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 8u));
            (*ctx).SetS32(5, 5177344);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + -88);
            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16u));
            (*ctx).SetS32(6, (*ctx).GetS32(6) + -40);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20u));
            (*ctx).SetS32(7, 81);
            uint __tgt_f40496;
            __tgt_f40496 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3840496);
            (*ctx).SetS32(4, (*ctx).GetS32(8) + (*ctx).GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f40496, ctx, ram);
        }
        // +8 of the second result now points to the object from 4847028, so that one object ends
        // up attached in every round.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(19) + 8u, (*ctx).GetU32(17));
        (*ctx).SetS32(6, -16580608);
        (*ctx).SetU64(6, (*ctx).GetU64(6) | 65535);
        (*ctx).SetS32(7, 262144);
        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
        (*ctx).SetS32(5, 5439488);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + -20868);
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(30) + 4294964684u));
        (*ctx).SetU64(3, (*ctx).GetU64(3) & (*ctx).GetU64(6));
        (*ctx).SetU64(3, (*ctx).GetU64(3) | (*ctx).GetU64(7));
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 12);
        // Bits 18 to 23 of the source object's +0 word are set to 1, using the mask in register 6
        // and 0x40000 in register 7 as before.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 0u, (*ctx).GetU32(3));
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0u));
        (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(6));
        (*ctx).SetU64(2, (*ctx).GetU64(2) | (*ctx).GetU64(7));
        (*ctx).SetU64(31, 3840564);
        // The same edit is applied to the new object. Register 5 is already 5439488 - 20868 =
        // 5418620 and register 4 is the word at 4847052 plus 12, so the next sub_003A2AB8 call
        // uses the third address.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0u, (*ctx).GetU32(2));
        // Result of the third call goes into register 18 as this round's source.
        sub_003A2AB8(ctx, ram);
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(23) + 4294940956u));
        (*ctx).SetU64(18, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 3840580);
        (*ctx).SetS32(5, 36);
        sub_003ACFC8(ctx, ram);
        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(5, 28);
        (*ctx).SetU64(31, 3840596);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        sub_003ACB48(ctx, ram);
        (*ctx).SetS32(2, 5177344);
        (*ctx).SetS32(4, (*ctx).GetS32(16) + 12);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 4928);
        (*ctx).SetS32(5, 8);
        (*ctx).SetU64(31, 3840620);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(2));
        sub_003A2418(ctx, ram);
        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
        (*ctx).SetS32(2, -33);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(22));
        (*ctx).SetU64(3, (*ctx).GetU64(3) & (*ctx).GetU64(2));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 32u, (*ctx).GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0u, (*ctx).GetU32(3));
        (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8u));
        (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 32u));
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 36u));
        uint __tgt_f40664;
        __tgt_f40664 = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 3840664);
        (*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4));
        Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f40664, ctx, ram);
        bool __cond_f40678;
        bool __cond_f40678_bv;
        {{ ulong __lhs = (*ctx).GetU64(16); ulong __rhs = (*ctx).GetU64(0); __cond_f40678 = __lhs == __rhs; __cond_f40678_bv = __cond_f40678; }};
        (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        // Second round, with the same steps. Registers 16, 17 and 19 hold the new object, the
        // first result and the second result, and each call again reloads its table from memory.
        if (!__cond_f40678_bv)
        {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
            (*ctx).SetS32(5, 5177344);
            (*ctx).SetS32(6, 5177344);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 88);
            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 8u));
            (*ctx).SetS32(6, (*ctx).GetS32(6) + -40);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 12u));
            (*ctx).SetS32(7, 102);
            uint __tgt_f40712;
            __tgt_f40712 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3840712);
            (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f40712, ctx, ram);
        }
        (*ctx).SetS32(8, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 12u));
        bool __cond_f40724;
        bool __cond_f40724_bv;
        {{ ulong __lhs = (*ctx).GetU64(8); ulong __rhs = (*ctx).GetU64(0); __cond_f40724 = __lhs == __rhs; __cond_f40724_bv = __cond_f40724; }};
        (*ctx).SetS32(5, 5177344);
        if (!__cond_f40724_bv)
        {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 8u));
            (*ctx).SetS32(6, 5177344);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 88);
            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16u));
            (*ctx).SetS32(6, (*ctx).GetS32(6) + -40);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20u));
            (*ctx).SetS32(7, 103);
            uint __tgt_f40760;
            __tgt_f40760 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3840760);
            (*ctx).SetS32(4, (*ctx).GetS32(8) + (*ctx).GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f40760, ctx, ram);
        }
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 12u, (*ctx).GetU32(16));
        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8u));
        (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 32u));
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 36u));
        uint __tgt_f40784;
        __tgt_f40784 = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 3840784);
        (*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4));
        Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f40784, ctx, ram);
        (*ctx).SetS32(3, 4849664);
        (*ctx).SetS32(17, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294964660u));
        bool __cond_f40814;
        bool __cond_f40814_bv;
        {{ ulong __lhs = (*ctx).GetU64(17); ulong __rhs = (*ctx).GetU64(0); __cond_f40814 = __lhs == __rhs; __cond_f40814_bv = __cond_f40814; }};
        (*ctx).SetU64(19, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        if (!__cond_f40814_bv)
        {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8u));
            (*ctx).SetS32(5, 5177344);
            (*ctx).SetS32(6, 5177344);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + -88);
            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 8u));
            (*ctx).SetS32(6, (*ctx).GetS32(6) + -40);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 12u));
            (*ctx).SetS32(7, 80);
            uint __tgt_f40840;
            __tgt_f40840 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3840840);
            (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f40840, ctx, ram);
        }
        (*ctx).SetS32(8, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 8u));
        bool __cond_f40860;
        bool __cond_f40860_bv;
        {{ ulong __lhs = (*ctx).GetU64(8); ulong __rhs = (*ctx).GetU64(0); __cond_f40860 = __lhs == __rhs; __cond_f40860_bv = __cond_f40860; }};
        (*ctx).SetS32(5, 5177344);
        if (!__cond_f40860_bv)
        {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 8u));
            (*ctx).SetS32(6, 5177344);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + -88);
            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16u));
            (*ctx).SetS32(6, (*ctx).GetS32(6) + -40);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20u));
            (*ctx).SetS32(7, 81);
            uint __tgt_f40888;
            __tgt_f40888 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3840888);
            (*ctx).SetS32(4, (*ctx).GetS32(8) + (*ctx).GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f40888, ctx, ram);
        }
        // +8 of the second result is set. This time the mask and 0x40000 are held in registers 4
        // and 6, and register 5 takes 5418008 + 176 = 5418184, the fourth address, for the next
        // sub_003A2AB8 call.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(19) + 8u, (*ctx).GetU32(17));
        (*ctx).SetS32(4, -16580608);
        (*ctx).SetU64(4, (*ctx).GetU64(4) | 65535);
        (*ctx).SetS32(6, 262144);
        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
        (*ctx).SetS32(2, 5439488);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -21480);
        (*ctx).SetU64(3, (*ctx).GetU64(3) & (*ctx).GetU64(4));
        (*ctx).SetS32(5, (*ctx).GetS32(2) + 176);
        (*ctx).SetU64(3, (*ctx).GetU64(3) | (*ctx).GetU64(6));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 0u, (*ctx).GetU32(3));
        (*ctx).SetS32(3, 4849664);
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0u));
        (*ctx).SetS32(3, (*ctx).GetS32(3) + -2612);
        (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(4));
        (*ctx).SetU64(2, (*ctx).GetU64(2) | (*ctx).GetU64(6));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0u, (*ctx).GetU32(2));
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 0u));
        (*ctx).SetU64(31, 3840968);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 12);
        // The register-4 base is now read through 4849664 - 2612 computed in register 3, which is
        // the same 4847052 as the earlier register-30 form.
        sub_003A2AB8(ctx, ram);
        (*ctx).SetS32(6, 5439488);
        (*ctx).SetU64(18, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(6, (*ctx).GetS32(6) + -26340);
        (*ctx).SetS32(5, 36);
        (*ctx).SetU64(31, 3840992);
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 0u));
        // Register 4 for sub_003ACFC8 is the word at 5439488 - 26340 = 5413148. It is computed
        // directly in register 6 rather than through register 23, which still holds 5439488 at
        // this point.
        sub_003ACFC8(ctx, ram);
        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(5, 28);
        (*ctx).SetU64(31, 3841008);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        sub_003ACB48(ctx, ram);
        (*ctx).SetS32(2, 5177344);
        (*ctx).SetS32(4, (*ctx).GetS32(16) + 12);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 4928);
        (*ctx).SetS32(5, 8);
        (*ctx).SetU64(31, 3841032);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(2));
        sub_003A2418(ctx, ram);
        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
        (*ctx).SetS32(2, -33);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(22));
        (*ctx).SetU64(3, (*ctx).GetU64(3) & (*ctx).GetU64(2));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 32u, (*ctx).GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0u, (*ctx).GetU32(3));
        (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8u));
        (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 32u));
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 36u));
        uint __tgt_f41076;
        __tgt_f41076 = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 3841076);
        (*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4));
        Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f41076, ctx, ram);
        bool __cond_f41090;
        bool __cond_f41090_bv;
        {{ ulong __lhs = (*ctx).GetU64(16); ulong __rhs = (*ctx).GetU64(0); __cond_f41090 = __lhs == __rhs; __cond_f41090_bv = __cond_f41090; }};
        (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        if (!__cond_f41090_bv)
        {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
            (*ctx).SetS32(5, 5177344);
            (*ctx).SetS32(6, 5177344);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 88);
            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 8u));
            (*ctx).SetS32(6, (*ctx).GetS32(6) + -40);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 12u));
            (*ctx).SetS32(7, 102);
            uint __tgt_f41124;
            __tgt_f41124 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3841124);
            (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f41124, ctx, ram);
        }
        (*ctx).SetS32(8, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 12u));
        bool __cond_f41136;
        bool __cond_f41136_bv;
        {{ ulong __lhs = (*ctx).GetU64(8); ulong __rhs = (*ctx).GetU64(0); __cond_f41136 = __lhs == __rhs; __cond_f41136_bv = __cond_f41136; }};
        (*ctx).SetS32(5, 5177344);
        if (!__cond_f41136_bv)
        {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 8u));
            (*ctx).SetS32(6, 5177344);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 88);
            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16u));
            (*ctx).SetS32(6, (*ctx).GetS32(6) + -40);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20u));
            (*ctx).SetS32(7, 103);
            uint __tgt_f41172;
            __tgt_f41172 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3841172);
            (*ctx).SetS32(4, (*ctx).GetS32(8) + (*ctx).GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f41172, ctx, ram);
        }
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 12u, (*ctx).GetU32(16));
        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8u));
        (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 32u));
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 36u));
        uint __tgt_f41196;
        __tgt_f41196 = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 3841196);
        (*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4));
        Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f41196, ctx, ram);
        (*ctx).SetS32(3, 4849664);
        (*ctx).SetS32(3, (*ctx).GetS32(3) + -2636);
        (*ctx).SetS32(17, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 0u));
        bool __cond_f41226;
        bool __cond_f41226_bv;
        {{ ulong __lhs = (*ctx).GetU64(17); ulong __rhs = (*ctx).GetU64(0); __cond_f41226 = __lhs == __rhs; __cond_f41226_bv = __cond_f41226; }};
        (*ctx).SetU64(19, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        // From this round on, the address read for the second attach is written as 4849664 +
        // -2636. That is the same 4847028 the earlier rounds reached with the wrapped offset.
        if (!__cond_f41226_bv)
        {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8u));
            (*ctx).SetS32(5, 5177344);
            (*ctx).SetS32(6, 5177344);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + -88);
            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 8u));
            (*ctx).SetS32(6, (*ctx).GetS32(6) + -40);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 12u));
            (*ctx).SetS32(7, 80);
            uint __tgt_f41256;
            __tgt_f41256 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3841256);
            (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f41256, ctx, ram);
        }
        (*ctx).SetS32(8, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 8u));
        bool __cond_f41272;
        bool __cond_f41272_bv;
        {{ ulong __lhs = (*ctx).GetU64(8); ulong __rhs = (*ctx).GetU64(0); __cond_f41272 = __lhs == __rhs; __cond_f41272_bv = __cond_f41272; }};
        (*ctx).SetS32(5, 5177344);
        if (!__cond_f41272_bv)
        {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 8u));
            (*ctx).SetS32(6, 5177344);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + -88);
            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16u));
            (*ctx).SetS32(6, (*ctx).GetS32(6) + -40);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20u));
            (*ctx).SetS32(7, 81);
            uint __tgt_f41304;
            __tgt_f41304 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3841304);
            (*ctx).SetS32(4, (*ctx).GetS32(8) + (*ctx).GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f41304, ctx, ram);
        }
        // Registers 19 and 21 now take 0xFF03FFFF and 0x40000 and hold them through the next
        // round's edit, since the old masks -513 and 5418184 are no longer needed. Register 5
        // becomes 5418008 + 196 = 5418204, the fifth address.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(19) + 8u, (*ctx).GetU32(17));
        (*ctx).SetS32(21, 262144);
        (*ctx).SetS32(19, -16580608);
        (*ctx).SetS32(6, 5439488);
        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
        (*ctx).SetU64(19, (*ctx).GetU64(19) | 65535);
        (*ctx).SetS32(6, (*ctx).GetS32(6) + -21480);
        (*ctx).SetU64(3, (*ctx).GetU64(3) & (*ctx).GetU64(19));
        (*ctx).SetS32(5, (*ctx).GetS32(6) + 196);
        (*ctx).SetU64(3, (*ctx).GetU64(3) | (*ctx).GetU64(21));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 0u, (*ctx).GetU32(3));
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0u));
        (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(19));
        (*ctx).SetU64(2, (*ctx).GetU64(2) | (*ctx).GetU64(21));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0u, (*ctx).GetU32(2));
        (*ctx).SetS32(2, 4849664);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -2612);
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0u));
        (*ctx).SetU64(31, 3841384);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 12);
        // Fifth call; its result goes into register 18 as the source for this round.
        sub_003A2AB8(ctx, ram);
        (*ctx).SetS32(3, 5439488);
        (*ctx).SetU64(18, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(3, (*ctx).GetS32(3) + -26340);
        (*ctx).SetS32(5, 36);
        (*ctx).SetU64(31, 3841408);
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 0u));
        sub_003ACFC8(ctx, ram);
        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(5, 28);
        (*ctx).SetU64(31, 3841424);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        sub_003ACB48(ctx, ram);
        (*ctx).SetS32(6, 5177344);
        (*ctx).SetS32(4, (*ctx).GetS32(16) + 12);
        (*ctx).SetS32(6, (*ctx).GetS32(6) + 4928);
        (*ctx).SetS32(5, 8);
        (*ctx).SetU64(31, 3841448);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(6));
        sub_003A2418(ctx, ram);
        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
        (*ctx).SetS32(2, -33);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(22));
        (*ctx).SetU64(3, (*ctx).GetU64(3) & (*ctx).GetU64(2));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 32u, (*ctx).GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0u, (*ctx).GetU32(3));
        (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8u));
        (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 32u));
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 36u));
        uint __tgt_f41492;
        __tgt_f41492 = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 3841492);
        (*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4));
        Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f41492, ctx, ram);
        bool __cond_f41506;
        bool __cond_f41506_bv;
        {{ ulong __lhs = (*ctx).GetU64(16); ulong __rhs = (*ctx).GetU64(0); __cond_f41506 = __lhs == __rhs; __cond_f41506_bv = __cond_f41506; }};
        (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        if (!__cond_f41506_bv)
        {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
            (*ctx).SetS32(5, 5177344);
            (*ctx).SetS32(6, 5177344);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 88);
            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 8u));
            (*ctx).SetS32(6, (*ctx).GetS32(6) + -40);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 12u));
            (*ctx).SetS32(7, 102);
            uint __tgt_f41540;
            __tgt_f41540 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3841540);
            (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f41540, ctx, ram);
        }
        (*ctx).SetS32(8, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 12u));
        bool __cond_f41552;
        bool __cond_f41552_bv;
        {{ ulong __lhs = (*ctx).GetU64(8); ulong __rhs = (*ctx).GetU64(0); __cond_f41552 = __lhs == __rhs; __cond_f41552_bv = __cond_f41552; }};
        (*ctx).SetS32(5, 5177344);
        if (!__cond_f41552_bv)
        {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 8u));
            (*ctx).SetS32(6, 5177344);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 88);
            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16u));
            (*ctx).SetS32(6, (*ctx).GetS32(6) + -40);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20u));
            (*ctx).SetS32(7, 103);
            uint __tgt_f41588;
            __tgt_f41588 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3841588);
            (*ctx).SetS32(4, (*ctx).GetS32(8) + (*ctx).GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f41588, ctx, ram);
        }
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 12u, (*ctx).GetU32(16));
        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8u));
        (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 32u));
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 36u));
        uint __tgt_f41612;
        __tgt_f41612 = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 3841612);
        (*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4));
        Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f41612, ctx, ram);
        (*ctx).SetU64(20, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(2, 4849664);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -2636);
        (*ctx).SetS32(17, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0u));
        // The second call's result was copied into register 20 rather than 19, because 19 still
        // holds the mask needed at the end of this round. The -257 that register 20 used to hold
        // was needed only by the first eleven objects.
        bool __cond_f41626;
        bool __cond_f41626_bv;
        {{ ulong __lhs = (*ctx).GetU64(17); ulong __rhs = (*ctx).GetU64(0); __cond_f41626 = __lhs == __rhs; __cond_f41626_bv = __cond_f41626; }};
        (*ctx).SetS32(5, 5177344);
        if (!__cond_f41626_bv)
        {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8u));
            (*ctx).SetS32(6, 5177344);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + -88);
            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 8u));
            (*ctx).SetS32(6, (*ctx).GetS32(6) + -40);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 12u));
            (*ctx).SetS32(7, 80);
            uint __tgt_f41672;
            __tgt_f41672 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3841672);
            (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f41672, ctx, ram);
        }
        (*ctx).SetS32(8, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 8u));
        bool __cond_f41676;
        bool __cond_f41676_bv;
        {{ ulong __lhs = (*ctx).GetU64(8); ulong __rhs = (*ctx).GetU64(0); __cond_f41676 = __lhs == __rhs; __cond_f41676_bv = __cond_f41676; }};
        (*ctx).SetS32(5, 5177344);
        if (!__cond_f41676_bv)
        {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 8u));
            (*ctx).SetS32(6, 5177344);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + -88);
            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16u));
            (*ctx).SetS32(6, (*ctx).GetS32(6) + -40);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20u));
            (*ctx).SetS32(7, 81);
            uint __tgt_f41720;
            __tgt_f41720 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3841720);
            (*ctx).SetS32(4, (*ctx).GetS32(8) + (*ctx).GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f41720, ctx, ram);
        }
        // +8 of the second result, in register 20, takes the object from 4847028. Register 5 then
        // becomes 5418008 + 652 = 5418660, the sixth address, and the edits below still use
        // registers 19 and 21.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(20) + 8u, (*ctx).GetU32(17));
        (*ctx).SetS32(3, 5439488);
        (*ctx).SetS32(3, (*ctx).GetS32(3) + -21480);
        (*ctx).SetS32(6, 4849664);
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
        (*ctx).SetS32(5, (*ctx).GetS32(3) + 652);
        (*ctx).SetS32(6, (*ctx).GetS32(6) + -2612);
        (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(19));
        (*ctx).SetU64(2, (*ctx).GetU64(2) | (*ctx).GetU64(21));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 0u, (*ctx).GetU32(2));
        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0u));
        (*ctx).SetU64(3, (*ctx).GetU64(3) & (*ctx).GetU64(19));
        (*ctx).SetU64(3, (*ctx).GetU64(3) | (*ctx).GetU64(21));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0u, (*ctx).GetU32(3));
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 0u));
        (*ctx).SetU64(31, 3841788);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 12);
        // Sixth call. Its result goes into register 19, overwriting the mask, which is loaded
        // again into registers 16 and 17 before it is next needed.
        sub_003A2AB8(ctx, ram);
        (*ctx).SetU64(19, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(5, 36);
        (*ctx).SetS32(2, 5439488);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -26340);
        (*ctx).SetU64(31, 3841812);
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0u));
        // This round keeps the new object in register 18, the first result in 16 and the second in
        // 17, a different register layout from the rounds around it; the steps are the same.
        sub_003ACFC8(ctx, ram);
        (*ctx).SetU64(18, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(5, 28);
        (*ctx).SetU64(31, 3841828);
        (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        sub_003ACB48(ctx, ram);
        (*ctx).SetS32(3, 5177344);
        (*ctx).SetS32(4, (*ctx).GetS32(18) + 12);
        (*ctx).SetS32(3, (*ctx).GetS32(3) + 4928);
        (*ctx).SetS32(5, 8);
        (*ctx).SetU64(31, 3841852);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 8u, (*ctx).GetU32(3));
        sub_003A2418(ctx, ram);
        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
        (*ctx).SetS32(2, -33);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 8u, (*ctx).GetU32(22));
        (*ctx).SetU64(3, (*ctx).GetU64(3) & (*ctx).GetU64(2));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 32u, (*ctx).GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 0u, (*ctx).GetU32(3));
        (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 8u));
        (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 32u));
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 36u));
        uint __tgt_f41896;
        __tgt_f41896 = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 3841896);
        (*ctx).SetS32(4, (*ctx).GetS32(19) + (*ctx).GetS32(4));
        Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f41896, ctx, ram);
        bool __cond_f41910;
        bool __cond_f41910_bv;
        {{ ulong __lhs = (*ctx).GetU64(18); ulong __rhs = (*ctx).GetU64(0); __cond_f41910 = __lhs == __rhs; __cond_f41910_bv = __cond_f41910; }};
        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        if (!__cond_f41910_bv)
        {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8u));
            (*ctx).SetS32(5, 5177344);
            (*ctx).SetS32(6, 5177344);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 88);
            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 8u));
            (*ctx).SetS32(6, (*ctx).GetS32(6) + -40);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 12u));
            (*ctx).SetS32(7, 102);
            uint __tgt_f41944;
            __tgt_f41944 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3841944);
            (*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f41944, ctx, ram);
        }
        (*ctx).SetS32(8, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 12u));
        bool __cond_f41956;
        bool __cond_f41956_bv;
        {{ ulong __lhs = (*ctx).GetU64(8); ulong __rhs = (*ctx).GetU64(0); __cond_f41956 = __lhs == __rhs; __cond_f41956_bv = __cond_f41956; }};
        (*ctx).SetS32(5, 5177344);
        if (!__cond_f41956_bv)
        {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 8u));
            (*ctx).SetS32(6, 5177344);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 88);
            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16u));
            (*ctx).SetS32(6, (*ctx).GetS32(6) + -40);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20u));
            (*ctx).SetS32(7, 103);
            uint __tgt_f41992;
            __tgt_f41992 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3841992);
            (*ctx).SetS32(4, (*ctx).GetS32(8) + (*ctx).GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f41992, ctx, ram);
        }
        // +12 of the first result, in register 16, takes the new object from register 18.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12u, (*ctx).GetU32(18));
        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 8u));
        (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 32u));
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 36u));
        uint __tgt_f42016;
        __tgt_f42016 = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 3842016);
        (*ctx).SetS32(4, (*ctx).GetS32(19) + (*ctx).GetS32(4));
        Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f42016, ctx, ram);
        (*ctx).SetS32(6, 4849664);
        (*ctx).SetS32(6, (*ctx).GetS32(6) + -2636);
        (*ctx).SetS32(16, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 0u));
        bool __cond_f42030;
        bool __cond_f42030_bv;
        {{ ulong __lhs = (*ctx).GetU64(16); ulong __rhs = (*ctx).GetU64(0); __cond_f42030 = __lhs == __rhs; __cond_f42030_bv = __cond_f42030; }};
        (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        if (!__cond_f42030_bv)
        {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
            (*ctx).SetS32(5, 5177344);
            (*ctx).SetS32(6, 5177344);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + -88);
            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 8u));
            (*ctx).SetS32(6, (*ctx).GetS32(6) + -40);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 12u));
            (*ctx).SetS32(7, 80);
            uint __tgt_f42076;
            __tgt_f42076 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3842076);
            (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f42076, ctx, ram);
        }
        (*ctx).SetS32(8, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8u));
        bool __cond_f42080;
        bool __cond_f42080_bv;
        {{ ulong __lhs = (*ctx).GetU64(8); ulong __rhs = (*ctx).GetU64(0); __cond_f42080 = __lhs == __rhs; __cond_f42080_bv = __cond_f42080; }};
        (*ctx).SetS32(5, 5177344);
        if (!__cond_f42080_bv)
        {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 8u));
            (*ctx).SetS32(6, 5177344);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + -88);
            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16u));
            (*ctx).SetS32(6, (*ctx).GetS32(6) + -40);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20u));
            (*ctx).SetS32(7, 81);
            uint __tgt_f42124;
            __tgt_f42124 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3842124);
            (*ctx).SetS32(4, (*ctx).GetS32(8) + (*ctx).GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f42124, ctx, ram);
        }
        // The mask and 0x40000 are reloaded into registers 16 and 17. Register 5 becomes 5418008 +
        // 376 = 5418384, the seventh address.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 8u, (*ctx).GetU32(16));
        (*ctx).SetS32(2, 5439488);
        (*ctx).SetS32(16, -16580608);
        (*ctx).SetS32(17, 262144);
        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19)));
        (*ctx).SetU64(16, (*ctx).GetU64(16) | 65535);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -21480);
        (*ctx).SetU64(3, (*ctx).GetU64(3) & (*ctx).GetU64(16));
        (*ctx).SetS32(5, (*ctx).GetS32(2) + 376);
        (*ctx).SetU64(3, (*ctx).GetU64(3) | (*ctx).GetU64(17));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(19) + 0u, (*ctx).GetU32(3));
        (*ctx).SetS32(3, 4849664);
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 0u));
        (*ctx).SetS32(3, (*ctx).GetS32(3) + -2612);
        (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(16));
        (*ctx).SetU64(2, (*ctx).GetU64(2) | (*ctx).GetU64(17));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 0u, (*ctx).GetU32(2));
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 0u));
        (*ctx).SetU64(31, 3842204);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 12);
        // Seventh call; its result goes into register 19 as the source.
        sub_003A2AB8(ctx, ram);
        (*ctx).SetS32(6, 5439488);
        (*ctx).SetU64(19, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(6, (*ctx).GetS32(6) + -26340);
        (*ctx).SetS32(5, 36);
        (*ctx).SetU64(31, 3842228);
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 0u));
        sub_003ACFC8(ctx, ram);
        (*ctx).SetU64(18, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(5, 28);
        (*ctx).SetU64(31, 3842244);
        (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        sub_003ACB48(ctx, ram);
        (*ctx).SetS32(2, 5177344);
        (*ctx).SetS32(4, (*ctx).GetS32(18) + 12);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 4928);
        (*ctx).SetS32(5, 8);
        (*ctx).SetU64(31, 3842268);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 8u, (*ctx).GetU32(2));
        sub_003A2418(ctx, ram);
        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
        (*ctx).SetS32(2, -33);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 8u, (*ctx).GetU32(22));
        (*ctx).SetS32(4, 5439488);
        (*ctx).SetU64(3, (*ctx).GetU64(3) & (*ctx).GetU64(2));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 32u, (*ctx).GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 0u, (*ctx).GetU32(3));
        // This round also stores its new object at 5439488 + 4294945780, which wraps to 5439488 -
        // 21516 = 5417972. Here the bits 18-to-23 edit on the source and the new object happens
        // before the table calls rather than after them, so those calls see both words already
        // edited.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 4294945780u, (*ctx).GetU32(18));
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19)));
        (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(16));
        (*ctx).SetU64(2, (*ctx).GetU64(2) | (*ctx).GetU64(17));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(19) + 0u, (*ctx).GetU32(2));
        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
        (*ctx).SetU64(3, (*ctx).GetU64(3) & (*ctx).GetU64(16));
        (*ctx).SetU64(3, (*ctx).GetU64(3) | (*ctx).GetU64(17));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 0u, (*ctx).GetU32(3));
        (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 8u));
        (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 32u));
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 36u));
        uint __tgt_f42352;
        __tgt_f42352 = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 3842352);
        (*ctx).SetS32(4, (*ctx).GetS32(19) + (*ctx).GetS32(4));
        // First call on the source in register 19. The same attach steps follow, with the new
        // object in register 18 and the first result in 16.
        Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f42352, ctx, ram);
        bool __cond_f42366;
        bool __cond_f42366_bv;
        {{ ulong __lhs = (*ctx).GetU64(18); ulong __rhs = (*ctx).GetU64(0); __cond_f42366 = __lhs == __rhs; __cond_f42366_bv = __cond_f42366; }};
        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        if (!__cond_f42366_bv)
        {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8u));
            (*ctx).SetS32(5, 5177344);
            (*ctx).SetS32(6, 5177344);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 88);
            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 8u));
            (*ctx).SetS32(6, (*ctx).GetS32(6) + -40);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 12u));
            (*ctx).SetS32(7, 102);
            uint __tgt_f42400;
            __tgt_f42400 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3842400);
            (*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f42400, ctx, ram);
        }
        (*ctx).SetS32(8, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 12u));
        bool __cond_f42404;
        bool __cond_f42404_bv;
        {{ ulong __lhs = (*ctx).GetU64(8); ulong __rhs = (*ctx).GetU64(0); __cond_f42404 = __lhs == __rhs; __cond_f42404_bv = __cond_f42404; }};
        (*ctx).SetS32(5, 5177344);
        if (!__cond_f42404_bv)
        {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 8u));
            (*ctx).SetS32(6, 5177344);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 88);
            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16u));
            (*ctx).SetS32(6, (*ctx).GetS32(6) + -40);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20u));
            (*ctx).SetS32(7, 103);
            uint __tgt_f42448;
            __tgt_f42448 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3842448);
            (*ctx).SetS32(4, (*ctx).GetS32(8) + (*ctx).GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f42448, ctx, ram);
        }
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12u, (*ctx).GetU32(18));
        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 8u));
        (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 32u));
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 36u));
        uint __tgt_f42472;
        __tgt_f42472 = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 3842472);
        (*ctx).SetS32(4, (*ctx).GetS32(19) + (*ctx).GetS32(4));
        Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f42472, ctx, ram);
        (*ctx).SetS32(3, 4849664);
        (*ctx).SetS32(3, (*ctx).GetS32(3) + -2636);
        (*ctx).SetS32(16, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 0u));
        bool __cond_f42486;
        bool __cond_f42486_bv;
        {{ ulong __lhs = (*ctx).GetU64(16); ulong __rhs = (*ctx).GetU64(0); __cond_f42486 = __lhs == __rhs; __cond_f42486_bv = __cond_f42486; }};
        (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        if (!__cond_f42486_bv)
        {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
            (*ctx).SetS32(5, 5177344);
            (*ctx).SetS32(6, 5177344);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + -88);
            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 8u));
            (*ctx).SetS32(6, (*ctx).GetS32(6) + -40);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 12u));
            (*ctx).SetS32(7, 80);
            uint __tgt_f42532;
            __tgt_f42532 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3842532);
            (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f42532, ctx, ram);
        }
        (*ctx).SetS32(8, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8u));
        bool __cond_f42536;
        bool __cond_f42536_bv;
        {{ ulong __lhs = (*ctx).GetU64(8); ulong __rhs = (*ctx).GetU64(0); __cond_f42536 = __lhs == __rhs; __cond_f42536_bv = __cond_f42536; }};
        (*ctx).SetS32(5, 5177344);
        if (!__cond_f42536_bv)
        {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 8u));
            (*ctx).SetS32(6, 5177344);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + -88);
            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16u));
            (*ctx).SetS32(6, (*ctx).GetS32(6) + -40);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20u));
            (*ctx).SetS32(7, 81);
            uint __tgt_f42580;
            __tgt_f42580 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3842580);
            (*ctx).SetS32(4, (*ctx).GetS32(8) + (*ctx).GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f42580, ctx, ram);
        }
        // After +8 of the second result is set, register 5 becomes 5418008 + 700 = 5418708, the
        // eighth address. No field edit follows in this round because it was done before the
        // calls.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 8u, (*ctx).GetU32(16));
        (*ctx).SetS32(2, 4849664);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -2612);
        (*ctx).SetS32(6, 5439488);
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0u));
        (*ctx).SetS32(6, (*ctx).GetS32(6) + -21480);
        (*ctx).SetS32(5, (*ctx).GetS32(6) + 700);
        (*ctx).SetU64(31, 3842616);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 12);
        // Eighth call; its result goes into register 18 as the source.
        sub_003A2AB8(ctx, ram);
        (*ctx).SetS32(3, 5439488);
        (*ctx).SetU64(18, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(3, (*ctx).GetS32(3) + -26340);
        (*ctx).SetS32(5, 36);
        (*ctx).SetU64(31, 3842640);
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 0u));
        sub_003ACFC8(ctx, ram);
        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(5, 28);
        (*ctx).SetU64(31, 3842656);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        sub_003ACB48(ctx, ram);
        (*ctx).SetS32(6, 5177344);
        (*ctx).SetS32(4, (*ctx).GetS32(16) + 12);
        (*ctx).SetS32(6, (*ctx).GetS32(6) + 4928);
        (*ctx).SetS32(5, 8);
        (*ctx).SetU64(31, 3842680);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(6));
        sub_003A2418(ctx, ram);
        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
        (*ctx).SetS32(2, -33);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(22));
        (*ctx).SetU64(3, (*ctx).GetU64(3) & (*ctx).GetU64(2));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 32u, (*ctx).GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0u, (*ctx).GetU32(3));
        (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8u));
        (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 32u));
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 36u));
        uint __tgt_f42724;
        __tgt_f42724 = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 3842724);
        (*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4));
        Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f42724, ctx, ram);
        bool __cond_f42738;
        bool __cond_f42738_bv;
        {{ ulong __lhs = (*ctx).GetU64(16); ulong __rhs = (*ctx).GetU64(0); __cond_f42738 = __lhs == __rhs; __cond_f42738_bv = __cond_f42738; }};
        (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        // The usual layout is back: the new object is in 16, the first result in 17, and the
        // second result goes into 19.
        if (!__cond_f42738_bv)
        {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
            (*ctx).SetS32(5, 5177344);
            (*ctx).SetS32(6, 5177344);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 88);
            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 8u));
            (*ctx).SetS32(6, (*ctx).GetS32(6) + -40);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 12u));
            (*ctx).SetS32(7, 102);
            uint __tgt_f42772;
            __tgt_f42772 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3842772);
            (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f42772, ctx, ram);
        }
        (*ctx).SetS32(8, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 12u));
        bool __cond_f42776;
        bool __cond_f42776_bv;
        {{ ulong __lhs = (*ctx).GetU64(8); ulong __rhs = (*ctx).GetU64(0); __cond_f42776 = __lhs == __rhs; __cond_f42776_bv = __cond_f42776; }};
        (*ctx).SetS32(5, 5177344);
        if (!__cond_f42776_bv)
        {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 8u));
            (*ctx).SetS32(6, 5177344);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 88);
            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16u));
            (*ctx).SetS32(6, (*ctx).GetS32(6) + -40);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20u));
            (*ctx).SetS32(7, 103);
            uint __tgt_f42820;
            __tgt_f42820 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3842820);
            (*ctx).SetS32(4, (*ctx).GetS32(8) + (*ctx).GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f42820, ctx, ram);
        }
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 12u, (*ctx).GetU32(16));
        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8u));
        (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 32u));
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 36u));
        uint __tgt_f42844;
        __tgt_f42844 = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 3842844);
        (*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4));
        Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f42844, ctx, ram);
        (*ctx).SetU64(19, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(2, 4849664);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -2636);
        (*ctx).SetS32(17, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0u));
        bool __cond_f42858;
        bool __cond_f42858_bv;
        {{ ulong __lhs = (*ctx).GetU64(17); ulong __rhs = (*ctx).GetU64(0); __cond_f42858 = __lhs == __rhs; __cond_f42858_bv = __cond_f42858; }};
        (*ctx).SetS32(5, 5177344);
        if (!__cond_f42858_bv)
        {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8u));
            (*ctx).SetS32(6, 5177344);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + -88);
            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 8u));
            (*ctx).SetS32(6, (*ctx).GetS32(6) + -40);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 12u));
            (*ctx).SetS32(7, 80);
            uint __tgt_f42904;
            __tgt_f42904 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3842904);
            (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f42904, ctx, ram);
        }
        (*ctx).SetS32(8, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 8u));
        bool __cond_f42908;
        bool __cond_f42908_bv;
        {{ ulong __lhs = (*ctx).GetU64(8); ulong __rhs = (*ctx).GetU64(0); __cond_f42908 = __lhs == __rhs; __cond_f42908_bv = __cond_f42908; }};
        (*ctx).SetS32(5, 5177344);
        if (!__cond_f42908_bv)
        {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 8u));
            (*ctx).SetS32(6, 5177344);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + -88);
            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16u));
            (*ctx).SetS32(6, (*ctx).GetS32(6) + -40);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20u));
            (*ctx).SetS32(7, 81);
            uint __tgt_f42952;
            __tgt_f42952 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3842952);
            (*ctx).SetS32(4, (*ctx).GetS32(8) + (*ctx).GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f42952, ctx, ram);
        }
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(19) + 8u, (*ctx).GetU32(17));
        (*ctx).SetS32(4, -16580608);
        (*ctx).SetU64(4, (*ctx).GetU64(4) | 65535);
        (*ctx).SetS32(6, 262144);
        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
        (*ctx).SetS32(2, 5439488);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -21480);
        (*ctx).SetS32(23, -33);
        (*ctx).SetU64(3, (*ctx).GetU64(3) & (*ctx).GetU64(4));
        (*ctx).SetS32(5, (*ctx).GetS32(2) + 360);
        (*ctx).SetU64(3, (*ctx).GetU64(3) | (*ctx).GetU64(6));
        // Register 23 was just replaced by -33. All later uses of 5439488 compute it directly, and
        // the remaining objects of the 36/28 kind clear bit 5 with register 23. The mask and
        // 0x40000 are in registers 4 and 6, and register 5 is 5418008 + 360 = 5418368, the ninth
        // address.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 0u, (*ctx).GetU32(3));
        (*ctx).SetS32(3, 4849664);
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0u));
        (*ctx).SetS32(3, (*ctx).GetS32(3) + -2612);
        (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(4));
        (*ctx).SetU64(2, (*ctx).GetU64(2) | (*ctx).GetU64(6));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0u, (*ctx).GetU32(2));
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 0u));
        (*ctx).SetU64(31, 3843036);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 12);
        // Ninth call; its result goes into register 18 as the source.
        sub_003A2AB8(ctx, ram);
        (*ctx).SetS32(6, 5439488);
        (*ctx).SetU64(18, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(6, (*ctx).GetS32(6) + -26340);
        (*ctx).SetS32(5, 36);
        (*ctx).SetU64(31, 3843060);
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 0u));
        sub_003ACFC8(ctx, ram);
        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(5, 28);
        (*ctx).SetU64(31, 3843076);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        sub_003ACB48(ctx, ram);
        (*ctx).SetS32(2, 5177344);
        (*ctx).SetS32(4, (*ctx).GetS32(16) + 12);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 4928);
        (*ctx).SetS32(5, 8);
        (*ctx).SetU64(31, 3843100);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(2));
        sub_003A2418(ctx, ram);
        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(22));
        (*ctx).SetU64(3, (*ctx).GetU64(3) & (*ctx).GetU64(23));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 32u, (*ctx).GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0u, (*ctx).GetU32(3));
        (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8u));
        (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 32u));
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 36u));
        uint __tgt_f43140;
        __tgt_f43140 = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 3843140);
        (*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4));
        Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f43140, ctx, ram);
        bool __cond_f43154;
        bool __cond_f43154_bv;
        {{ ulong __lhs = (*ctx).GetU64(16); ulong __rhs = (*ctx).GetU64(0); __cond_f43154 = __lhs == __rhs; __cond_f43154_bv = __cond_f43154; }};
        (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        if (!__cond_f43154_bv)
        {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
            (*ctx).SetS32(5, 5177344);
            (*ctx).SetS32(6, 5177344);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 88);
            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 8u));
            (*ctx).SetS32(6, (*ctx).GetS32(6) + -40);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 12u));
            (*ctx).SetS32(7, 102);
            uint __tgt_f43188;
            __tgt_f43188 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3843188);
            (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f43188, ctx, ram);
        }
        (*ctx).SetS32(8, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 12u));
        bool __cond_f43192;
        bool __cond_f43192_bv;
        {{ ulong __lhs = (*ctx).GetU64(8); ulong __rhs = (*ctx).GetU64(0); __cond_f43192 = __lhs == __rhs; __cond_f43192_bv = __cond_f43192; }};
        (*ctx).SetS32(5, 5177344);
        if (!__cond_f43192_bv)
        {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 8u));
            (*ctx).SetS32(6, 5177344);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 88);
            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16u));
            (*ctx).SetS32(6, (*ctx).GetS32(6) + -40);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20u));
            (*ctx).SetS32(7, 103);
            uint __tgt_f43236;
            __tgt_f43236 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3843236);
            (*ctx).SetS32(4, (*ctx).GetS32(8) + (*ctx).GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f43236, ctx, ram);
        }
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 12u, (*ctx).GetU32(16));
        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8u));
        (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 32u));
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 36u));
        uint __tgt_f43260;
        __tgt_f43260 = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 3843260);
        (*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4));
        Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f43260, ctx, ram);
        (*ctx).SetS32(3, 4849664);
        (*ctx).SetS32(3, (*ctx).GetS32(3) + -2636);
        (*ctx).SetS32(17, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 0u));
        bool __cond_f43274;
        bool __cond_f43274_bv;
        {{ ulong __lhs = (*ctx).GetU64(17); ulong __rhs = (*ctx).GetU64(0); __cond_f43274 = __lhs == __rhs; __cond_f43274_bv = __cond_f43274; }};
        (*ctx).SetU64(19, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        if (!__cond_f43274_bv)
        {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8u));
            (*ctx).SetS32(5, 5177344);
            (*ctx).SetS32(6, 5177344);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + -88);
            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 8u));
            (*ctx).SetS32(6, (*ctx).GetS32(6) + -40);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 12u));
            (*ctx).SetS32(7, 80);
            uint __tgt_f43320;
            __tgt_f43320 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3843320);
            (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f43320, ctx, ram);
        }
        (*ctx).SetS32(8, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 8u));
        bool __cond_f43324;
        bool __cond_f43324_bv;
        {{ ulong __lhs = (*ctx).GetU64(8); ulong __rhs = (*ctx).GetU64(0); __cond_f43324 = __lhs == __rhs; __cond_f43324_bv = __cond_f43324; }};
        (*ctx).SetS32(5, 5177344);
        if (!__cond_f43324_bv)
        {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 8u));
            (*ctx).SetS32(6, 5177344);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + -88);
            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16u));
            (*ctx).SetS32(6, (*ctx).GetS32(6) + -40);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20u));
            (*ctx).SetS32(7, 81);
            uint __tgt_f43368;
            __tgt_f43368 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3843368);
            (*ctx).SetS32(4, (*ctx).GetS32(8) + (*ctx).GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f43368, ctx, ram);
        }
        // Registers 20 and 21 take the mask and 0x40000 and hold them to the end, including for
        // the final object's edit. Register 5 is 5418008 + 200 = 5418208, the tenth address.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(19) + 8u, (*ctx).GetU32(17));
        (*ctx).SetS32(20, -16580608);
        (*ctx).SetU64(20, (*ctx).GetU64(20) | 65535);
        (*ctx).SetS32(21, 262144);
        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
        (*ctx).SetS32(6, 5439488);
        (*ctx).SetS32(6, (*ctx).GetS32(6) + -21480);
        (*ctx).SetU64(3, (*ctx).GetU64(3) & (*ctx).GetU64(20));
        (*ctx).SetS32(5, (*ctx).GetS32(6) + 200);
        (*ctx).SetU64(3, (*ctx).GetU64(3) | (*ctx).GetU64(21));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 0u, (*ctx).GetU32(3));
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0u));
        (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(20));
        (*ctx).SetU64(2, (*ctx).GetU64(2) | (*ctx).GetU64(21));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0u, (*ctx).GetU32(2));
        (*ctx).SetS32(2, 4849664);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -2612);
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0u));
        (*ctx).SetU64(31, 3843448);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 12);
        // Tenth call; its result goes into register 18.
        sub_003A2AB8(ctx, ram);
        (*ctx).SetS32(3, 5439488);
        (*ctx).SetU64(18, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(3, (*ctx).GetS32(3) + -26340);
        (*ctx).SetS32(5, 36);
        (*ctx).SetU64(31, 3843472);
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 0u));
        sub_003ACFC8(ctx, ram);
        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(5, 28);
        (*ctx).SetU64(31, 3843488);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        sub_003ACB48(ctx, ram);
        (*ctx).SetS32(6, 5177344);
        (*ctx).SetS32(4, (*ctx).GetS32(16) + 12);
        (*ctx).SetS32(6, (*ctx).GetS32(6) + 4928);
        (*ctx).SetS32(5, 8);
        (*ctx).SetU64(31, 3843512);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(6));
        sub_003A2418(ctx, ram);
        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(22));
        (*ctx).SetU64(3, (*ctx).GetU64(3) & (*ctx).GetU64(23));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 32u, (*ctx).GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0u, (*ctx).GetU32(3));
        (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8u));
        (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 32u));
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 36u));
        uint __tgt_f43552;
        __tgt_f43552 = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 3843552);
        (*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4));
        Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f43552, ctx, ram);
        bool __cond_f43566;
        bool __cond_f43566_bv;
        {{ ulong __lhs = (*ctx).GetU64(16); ulong __rhs = (*ctx).GetU64(0); __cond_f43566 = __lhs == __rhs; __cond_f43566_bv = __cond_f43566; }};
        (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        if (!__cond_f43566_bv)
        {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
            (*ctx).SetS32(5, 5177344);
            (*ctx).SetS32(6, 5177344);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 88);
            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 8u));
            (*ctx).SetS32(6, (*ctx).GetS32(6) + -40);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 12u));
            (*ctx).SetS32(7, 102);
            uint __tgt_f43600;
            __tgt_f43600 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3843600);
            (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f43600, ctx, ram);
        }
        (*ctx).SetS32(8, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 12u));
        bool __cond_f43604;
        bool __cond_f43604_bv;
        {{ ulong __lhs = (*ctx).GetU64(8); ulong __rhs = (*ctx).GetU64(0); __cond_f43604 = __lhs == __rhs; __cond_f43604_bv = __cond_f43604; }};
        (*ctx).SetS32(5, 5177344);
        if (!__cond_f43604_bv)
        {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 8u));
            (*ctx).SetS32(6, 5177344);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 88);
            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16u));
            (*ctx).SetS32(6, (*ctx).GetS32(6) + -40);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20u));
            (*ctx).SetS32(7, 103);
            uint __tgt_f43648;
            __tgt_f43648 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3843648);
            (*ctx).SetS32(4, (*ctx).GetS32(8) + (*ctx).GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f43648, ctx, ram);
        }
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 12u, (*ctx).GetU32(16));
        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8u));
        (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 32u));
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 36u));
        uint __tgt_f43672;
        __tgt_f43672 = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 3843672);
        (*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4));
        Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f43672, ctx, ram);
        (*ctx).SetU64(19, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(2, 4849664);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -2636);
        (*ctx).SetS32(17, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0u));
        bool __cond_f43686;
        bool __cond_f43686_bv;
        {{ ulong __lhs = (*ctx).GetU64(17); ulong __rhs = (*ctx).GetU64(0); __cond_f43686 = __lhs == __rhs; __cond_f43686_bv = __cond_f43686; }};
        (*ctx).SetS32(5, 5177344);
        if (!__cond_f43686_bv)
        {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8u));
            (*ctx).SetS32(6, 5177344);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + -88);
            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 8u));
            (*ctx).SetS32(6, (*ctx).GetS32(6) + -40);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 12u));
            (*ctx).SetS32(7, 80);
            uint __tgt_f43732;
            __tgt_f43732 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3843732);
            (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f43732, ctx, ram);
        }
        (*ctx).SetS32(8, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 8u));
        bool __cond_f43736;
        bool __cond_f43736_bv;
        {{ ulong __lhs = (*ctx).GetU64(8); ulong __rhs = (*ctx).GetU64(0); __cond_f43736 = __lhs == __rhs; __cond_f43736_bv = __cond_f43736; }};
        (*ctx).SetS32(5, 5177344);
        if (!__cond_f43736_bv)
        {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 8u));
            (*ctx).SetS32(6, 5177344);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + -88);
            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16u));
            (*ctx).SetS32(6, (*ctx).GetS32(6) + -40);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20u));
            (*ctx).SetS32(7, 81);
            uint __tgt_f43780;
            __tgt_f43780 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3843780);
            (*ctx).SetS32(4, (*ctx).GetS32(8) + (*ctx).GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f43780, ctx, ram);
        }
        // Register 5 becomes 5418008 + 628 = 5418636, the eleventh and last address.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(19) + 8u, (*ctx).GetU32(17));
        (*ctx).SetS32(3, 5439488);
        (*ctx).SetS32(3, (*ctx).GetS32(3) + -21480);
        (*ctx).SetS32(6, 4849664);
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
        (*ctx).SetS32(5, (*ctx).GetS32(3) + 628);
        (*ctx).SetS32(6, (*ctx).GetS32(6) + -2612);
        (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(20));
        (*ctx).SetU64(2, (*ctx).GetU64(2) | (*ctx).GetU64(21));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 0u, (*ctx).GetU32(2));
        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0u));
        (*ctx).SetU64(3, (*ctx).GetU64(3) & (*ctx).GetU64(20));
        (*ctx).SetU64(3, (*ctx).GetU64(3) | (*ctx).GetU64(21));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0u, (*ctx).GetU32(3));
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 0u));
        (*ctx).SetU64(31, 3843848);
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 12);
        // Last sub_003A2AB8 call; its result goes into register 19 as the source for the final
        // round.
        sub_003A2AB8(ctx, ram);
        (*ctx).SetU64(19, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(5, 36);
        (*ctx).SetS32(2, 5439488);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -26340);
        (*ctx).SetU64(31, 3843872);
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0u));
        sub_003ACFC8(ctx, ram);
        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(5, 28);
        (*ctx).SetU64(31, 3843888);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        sub_003ACB48(ctx, ram);
        (*ctx).SetS32(3, 5177344);
        (*ctx).SetS32(4, (*ctx).GetS32(16) + 12);
        (*ctx).SetS32(3, (*ctx).GetS32(3) + 4928);
        (*ctx).SetS32(5, 8);
        (*ctx).SetU64(31, 3843912);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(3));
        sub_003A2418(ctx, ram);
        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(22));
        (*ctx).SetU64(3, (*ctx).GetU64(3) & (*ctx).GetU64(23));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 32u, (*ctx).GetU32(0));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0u, (*ctx).GetU32(3));
        (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 8u));
        (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 32u));
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 36u));
        uint __tgt_f43952;
        __tgt_f43952 = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 3843952);
        (*ctx).SetS32(4, (*ctx).GetS32(19) + (*ctx).GetS32(4));
        Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f43952, ctx, ram);
        bool __cond_f43966;
        bool __cond_f43966_bv;
        {{ ulong __lhs = (*ctx).GetU64(16); ulong __rhs = (*ctx).GetU64(0); __cond_f43966 = __lhs == __rhs; __cond_f43966_bv = __cond_f43966; }};
        (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        if (!__cond_f43966_bv)
        {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8u));
            (*ctx).SetS32(5, 5177344);
            (*ctx).SetS32(6, 5177344);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 88);
            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 8u));
            (*ctx).SetS32(6, (*ctx).GetS32(6) + -40);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 12u));
            (*ctx).SetS32(7, 102);
            uint __tgt_f44000;
            __tgt_f44000 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3844000);
            (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f44000, ctx, ram);
        }
        (*ctx).SetS32(8, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 12u));
        bool __cond_f44004;
        bool __cond_f44004_bv;
        {{ ulong __lhs = (*ctx).GetU64(8); ulong __rhs = (*ctx).GetU64(0); __cond_f44004 = __lhs == __rhs; __cond_f44004_bv = __cond_f44004; }};
        (*ctx).SetS32(5, 5177344);
        if (!__cond_f44004_bv)
        {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 8u));
            (*ctx).SetS32(6, 5177344);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 88);
            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16u));
            (*ctx).SetS32(6, (*ctx).GetS32(6) + -40);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20u));
            (*ctx).SetS32(7, 103);
            uint __tgt_f44048;
            __tgt_f44048 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3844048);
            (*ctx).SetS32(4, (*ctx).GetS32(8) + (*ctx).GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f44048, ctx, ram);
        }
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 12u, (*ctx).GetU32(16));
        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 8u));
        (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 32u));
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 36u));
        uint __tgt_f44072;
        __tgt_f44072 = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 3844072);
        (*ctx).SetS32(4, (*ctx).GetS32(19) + (*ctx).GetS32(4));
        Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f44072, ctx, ram);
        (*ctx).SetS32(6, 4849664);
        (*ctx).SetS32(6, (*ctx).GetS32(6) + -2636);
        (*ctx).SetS32(17, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 0u));
        bool __cond_f44086;
        bool __cond_f44086_bv;
        {{ ulong __lhs = (*ctx).GetU64(17); ulong __rhs = (*ctx).GetU64(0); __cond_f44086 = __lhs == __rhs; __cond_f44086_bv = __cond_f44086; }};
        (*ctx).SetU64(18, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        // In this round the second result goes into register 18, and it receives the object from
        // 4847028 at +8.
        if (!__cond_f44086_bv)
        {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8u));
            (*ctx).SetS32(5, 5177344);
            (*ctx).SetS32(6, 5177344);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + -88);
            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 8u));
            (*ctx).SetS32(6, (*ctx).GetS32(6) + -40);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 12u));
            (*ctx).SetS32(7, 80);
            uint __tgt_f44132;
            __tgt_f44132 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3844132);
            (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f44132, ctx, ram);
        }
        (*ctx).SetS32(8, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8u));
        bool __cond_f44136;
        bool __cond_f44136_bv;
        {{ ulong __lhs = (*ctx).GetU64(8); ulong __rhs = (*ctx).GetU64(0); __cond_f44136 = __lhs == __rhs; __cond_f44136_bv = __cond_f44136; }};
        (*ctx).SetS32(6, 5177344);
        if (!__cond_f44136_bv)
        {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 8u));
            (*ctx).SetS32(5, 5177344);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + -88);
            (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16u));
            (*ctx).SetS32(6, (*ctx).GetS32(6) + -40);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20u));
            (*ctx).SetS32(7, 81);
            uint __tgt_f44180;
            __tgt_f44180 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3844180);
            (*ctx).SetS32(4, (*ctx).GetS32(8) + (*ctx).GetS32(4));
            Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f44180, ctx, ram);
        }
        // Register 5 is set to 40 and register 18 to 5439488 here, ahead of the final object. The
        // field edits that follow use registers 20 and 21.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 8u, (*ctx).GetU32(17));
        (*ctx).SetS32(5, 40);
        (*ctx).SetS32(18, 5439488);
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19)));
        (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(20));
        (*ctx).SetU64(2, (*ctx).GetU64(2) | (*ctx).GetU64(21));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(19) + 0u, (*ctx).GetU32(2));
        (*ctx).SetS32(2, 5439488);
        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0u));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -26340);
        (*ctx).SetU64(3, (*ctx).GetU64(3) & (*ctx).GetU64(20));
        (*ctx).SetU64(3, (*ctx).GetU64(3) | (*ctx).GetU64(21));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0u, (*ctx).GetU32(3));
        (*ctx).SetU64(31, 3844240);
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0u));
        // The final object uses the first kind of setup again: the word at 5413148 and 40 for
        // sub_003ACFC8, then 9 for sub_003ACB48. Register 17 holds 3866624 - 28760 = 3837864,
        // which is 16 more than the 3837848 the first eleven objects got at +36.
        sub_003ACFC8(ctx, ram);
        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(17, 3866624);
        (*ctx).SetS32(17, (*ctx).GetS32(17) + -28760);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 3844264);
        (*ctx).SetS32(5, 9);
        sub_003ACB48(ctx, ram);
        (*ctx).SetS32(3, 5177344);
        (*ctx).SetS32(4, (*ctx).GetS32(16) + 12);
        (*ctx).SetS32(3, (*ctx).GetS32(3) + 4928);
        (*ctx).SetS32(5, 8);
        (*ctx).SetU64(31, 3844288);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(3));
        sub_003A2418(ctx, ram);
        // The low byte at +32 is zeroed and bits 8 and 9 are cleared as before, but the masks -257
        // and -513 now come from registers 4 and 5 because registers 19 and 20 were reused.
        // Register 8 gets 5111808 + 5584 = 5117392 again for +8.
        Castaway.Core.Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(16) + 32u, (byte)((*ctx).GetU32(0)));
        (*ctx).SetS32(4, -257);
        (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0u));
        (*ctx).SetS32(5, -513);
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 32u));
        (*ctx).SetS32(6, 5111808);
        (*ctx).SetS32(8, (*ctx).GetS32(6) + 5584);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 36u, (*ctx).GetU32(17));
        (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(4));
        // +8 is set to 5117392, just after +36 got 3837864.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(8));
        (*ctx).SetU64(2, (*ctx).GetU64(2) & (*ctx).GetU64(5));
        (*ctx).SetU64(3, (*ctx).GetU64(3) & (*ctx).GetU64(20));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 32u, (*ctx).GetU32(2));
        (*ctx).SetU64(3, (*ctx).GetU64(3) | (*ctx).GetU64(21));
        // The object is stored at 5439488 + 4294945800, which wraps to 5439488 - 21496 = 5417992.
        // Its +0 word gets the bits 18-to-23 edit, with the value computed from registers 20 and
        // 21 before the store.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 4294945800u, (*ctx).GetU32(16));
        (*ctx).SetS32(5, 5177344);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0u, (*ctx).GetU32(3));
        (*ctx).SetS32(6, 5177344);
        (*ctx).SetS32(5, (*ctx).GetS32(5) + 3816);
        (*ctx).SetS32(6, (*ctx).GetS32(6) + 3848);
        (*ctx).SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(8) + 8u));
        (*ctx).SetS32(7, 713);
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 12u));
        // This call reads its table entries straight from 5117392 in register 8 instead of loading
        // +8 from the object. It is the same table, since +8 was just set to that value. The
        // signed 16-bit value at +8 plus the object gives register 4, the word at +12 is the
        // target, and registers 5 to 7 hold 5181160, 5181192 and 713.
        uint __tgt_f44388;
        __tgt_f44388 = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 3844388);
        (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
        Castaway.Core.RuntimeDispatcher.CallIndirect(__tgt_f44388, ctx, ram);
        (*ctx).SetS32(2, 4849664);
        (*ctx).SetU64(31, 3844400);
        (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294958964u));
        // The closing sub_003B35D8 call re-reads the word at 4841332 rather than reusing the one
        // read on entry, so if anything changed that word in between, the new value is what gets
        // passed.
        sub_003B35D8(ctx, ram);
        (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144u));
        (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128u));
        (*ctx).SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u));
        (*ctx).SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
        (*ctx).SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
        (*ctx).SetVec(21, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        (*ctx).SetVec(22, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetVec(23, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetVec(30, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 160);
        // With registers 16 to 23, 30 and 31 reloaded from the frame offsets used on entry and
        // register 29 raised by 160, OnReturn receives the register 31 value saved on entry. The
        // memory writes remain, and registers 2 to 8 keep their last values.
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}

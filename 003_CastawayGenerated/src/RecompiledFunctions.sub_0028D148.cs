/*
 * Processes one object whose address arrives in register 4 and is kept in register 19. If the
 * object's word at +916 is non-null, it runs a chain of helper calls and table-driven indirect
 * calls, optionally fills a long run of stack records, calls through that linked object's table
 * and then clears the +916 word. It then builds a new 60-byte record on the stack, appends the
 * object's current record at +980 to a buffer or hands it to a fallback routine, installs the new
 * record, and fires two calls through the object's own table at +132. All work goes through the
 * register file in ctx and the memory in ram, inside a 1008-byte stack frame that is saved on
 * entry and restored before returning.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes its argument in register 4 and hands control back through
        /// RuntimeDispatcher.OnReturn with the address held in register 31; register 0 is read as
        /// constant zero throughout, so "x + reg0" copies x and "x == reg0" tests for null.
        /// </summary>
        public static unsafe void sub_0028D148(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher claims this entry, the method returns before touching register
            // 29, so no frame is built or restored on that path.
            if (RuntimeDispatcher.CheckEntry(0x0028D148u, ctx, ram))
            {
                return;
            }

            // Register 29 is the stack pointer; the frame is 1008 bytes, with offsets 896 through
            // 1007 holding saved registers and 0 through 895 used for locals and records.
            ctx->SetS32(29, ctx->GetS32(29) + -1008);
            // Registers 16 to 21 are saved as full 128-bit values and restored in the epilogue,
            // which lets this method keep the object and other long-lived values in them across
            // calls, relying on each callee to preserve them the same way.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 944, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 992, ctx->GetVec(16));
            // The object address is copied from register 4 into register 19 because register 4 is
            // reused for each call's first argument.
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 976, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 960, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 928, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 912, ctx->GetVec(21));
            // Only 64 bits of register 31 are saved; the epilogue reads it back with Read64 from
            // the same slot.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 896, ctx->GetU64(31));
            // The word at object+916 decides whether any work is done; a zero value skips straight
            // to the epilogue.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 916));
            bool ownerIsNull = (ctx->GetU64(5) == ctx->GetU64(0));
            // Register 18 is set to linked+160 before the null test; on the null path it is only
            // restored in the epilogue, so the early calculation does no harm.
            ctx->SetS32(18, ctx->GetS32(5) + 160);
            if (!ownerIsNull)
            {
                // The word at linked+144 is held in register 21 and later its low byte is stored
                // at sp+281.
                ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 144));
                // Each call below first puts the resume address in register 31; here sub_0012A590
                // receives sp as its first argument and the linked word as its second.
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0028D188u);
                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                sub_0012A590(ctx, ram);
                ctx->SetU64(31, 0x0028D190u);
                // sub_003DE498 works on the slot at sp+16; that slot and the one at sp+0 are
                // handed to sub_003DE4A8 near the end of this branch.
                ctx->SetS32(4, ctx->GetS32(29) + 16);
                sub_003DE498(ctx, ram);
                // Table dispatch: the word at (linked+160)+816 points to a table whose entry holds
                // a signed 16-bit receiver adjustment at +304 and a target address at +308.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 816));
                ctx->SetS32(16, 4980736);
                ctx->SetS32(16, ctx->GetS32(16) + 28056);
                ctx->SetS32(17, ctx->GetS32(29) + 16);
                // The halfword is sign-extended, so a stored 0xFFF0 becomes -16 and moves the
                // receiver back 16 bytes from register 18.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 304));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 308));
                // The target is captured before register 4 is rewritten, since both come from the
                // same loaded table pointer.
                uint nameTarget = ctx->GetU32(2);
                ctx->SetU64(31, 0x0028D1B0u);
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(nameTarget, ctx, ram);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                // sub_003D1FB8 gets four arguments: sp+16 in register 4, the value built in
                // register 16, the indirect call's result in register 6 and the word at sp+0 in
                // register 7.
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0028D1C4u);
                ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003D1FB8(ctx, ram);
                // Register 16 is rebuilt as 5832704 - 30144 = 5802560 and kept, because both
                // sub_004113E0 and sub_004114C8 need it as their first argument.
                ctx->SetS32(3, 5832704);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                ctx->SetS32(16, ctx->GetS32(3) + -30144);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0028D1E0u);
                // sub_004113E0 gets the word at sp+16 as its second argument and zero for the
                // third and fourth.
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                sub_004113E0(ctx, ram);
                // A zero result skips sub_004114C8; a non-zero result is passed to it as the
                // second argument with zero as the third.
                bool lookupFailed = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                if (!lookupFailed)
                {
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0028D1F4u);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_004114C8(ctx, ram);
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                // Reads the first byte at the address stored in sp+0, sign-extended; zero skips
                // the whole record-building block below.
                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                bool nameIsEmpty = (ctx->GetU64(2) == ctx->GetU64(0));
                // Register 20 is set to sp+32 before the test because the code after the block
                // also uses it.
                ctx->SetS32(20, ctx->GetS32(29) + 32);
                if (!nameIsEmpty)
                {
                    // sub_0012A998 receives sp+32 and linked+160; sub_0012E7A8 then receives sp+32
                    // and the word at sp+0.
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0028D210u);
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    sub_0012A998(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    ctx->SetU64(31, 0x0028D21Cu);
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    sub_0012E7A8(ctx, ram);
                    // Fills a small stack record at sp+864: +4 gets 4915200 - 13944 = 4901256, +12
                    // gets 1, and +0, +8, +16 and +20 get zero.
                    ctx->SetS32(16, 4915200);
                    ctx->SetS32(17, ctx->GetS32(29) + 864);
                    ctx->SetS32(16, ctx->GetS32(16) + -13944);
                    // Stores the low byte of the value read from linked+144.
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 281, (byte)ctx->GetU32(21));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 868, ctx->GetU32(16));
                    ctx->SetS32(2, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 872, ctx->GetU32(0));
                    // sub_003C03B0 is called with 820 in register 4; register 18 is reloaded from
                    // object+136 just before, and that value is passed to sub_00142DD8 later.
                    ctx->SetS32(4, 820);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 880, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 884, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 864, ctx->GetU32(0));
                    ctx->SetU64(31, 0x0028D254u);
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 136));
                    sub_003C03B0(ctx, ram);
                    // The sub_003C03B0 result becomes the first argument to sub_0012A998 together
                    // with sp+32, and its result is stored at sp+872 in the record.
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0028D260u);
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    sub_0012A998(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 872, ctx->GetU32(2));
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0028D270u);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    // sub_00142DD8 receives the word from object+136 and the record at sp+864.
                    sub_00142DD8(ctx, ram);
                    // Rewrites record+4 with the value kept in register 16 before the record is
                    // passed to sub_00141A48 with 2.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 868, ctx->GetU32(16));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0028D280u);
                    ctx->SetS32(5, 2);
                    sub_00141A48(ctx, ram);
                    // Two words, 4902456 and 4901872, are stored at sp+844 and sp+848 before
                    // sub_00147668 is called on sp+812 with 2.
                    ctx->SetS32(2, 4915200);
                    ctx->SetS32(3, 4915200);
                    ctx->SetS32(3, ctx->GetS32(3) + -12744);
                    ctx->SetS32(2, ctx->GetS32(2) + -13328);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 848, ctx->GetU32(2));
                    ctx->SetS32(4, ctx->GetS32(29) + 812);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 844, ctx->GetU32(3));
                    ctx->SetU64(31, 0x0028D2A4u);
                    ctx->SetS32(5, 2);
                    sub_00147668(ctx, ram);
                    // The next fourteen calls repeat one pattern: store a value at base+32, then
                    // call sub_00147668 with base and 2. The value starts at 4903048 and each
                    // repeat adds 592. Bases here are 772, 736, 700, 664, 628, 592, 556, 520, 484,
                    // 448, 412, 368, 324 and 288.
                    ctx->SetS32(2, 4915200);
                    ctx->SetS32(4, ctx->GetS32(29) + 772);
                    ctx->SetS32(2, ctx->GetS32(2) + -12152);
                    ctx->SetS32(5, 2);
                    ctx->SetU64(31, 0x0028D2BCu);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 804, ctx->GetU32(2));
                    sub_00147668(ctx, ram);
                    ctx->SetS32(2, 4915200);
                    ctx->SetS32(4, ctx->GetS32(29) + 736);
                    ctx->SetS32(2, ctx->GetS32(2) + -11560);
                    ctx->SetS32(5, 2);
                    ctx->SetU64(31, 0x0028D2D4u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 768, ctx->GetU32(2));
                    sub_00147668(ctx, ram);
                    ctx->SetS32(2, 4915200);
                    ctx->SetS32(4, ctx->GetS32(29) + 700);
                    ctx->SetS32(2, ctx->GetS32(2) + -10968);
                    ctx->SetS32(5, 2);
                    ctx->SetU64(31, 0x0028D2ECu);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 732, ctx->GetU32(2));
                    sub_00147668(ctx, ram);
                    ctx->SetS32(2, 4915200);
                    ctx->SetS32(4, ctx->GetS32(29) + 664);
                    ctx->SetS32(2, ctx->GetS32(2) + -10376);
                    ctx->SetS32(5, 2);
                    ctx->SetU64(31, 0x0028D304u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 696, ctx->GetU32(2));
                    sub_00147668(ctx, ram);
                    ctx->SetS32(2, 4915200);
                    ctx->SetS32(4, ctx->GetS32(29) + 628);
                    ctx->SetS32(2, ctx->GetS32(2) + -9784);
                    ctx->SetS32(5, 2);
                    ctx->SetU64(31, 0x0028D31Cu);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 660, ctx->GetU32(2));
                    sub_00147668(ctx, ram);
                    ctx->SetS32(2, 4915200);
                    ctx->SetS32(4, ctx->GetS32(29) + 592);
                    ctx->SetS32(2, ctx->GetS32(2) + -9192);
                    ctx->SetS32(5, 2);
                    ctx->SetU64(31, 0x0028D334u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 624, ctx->GetU32(2));
                    sub_00147668(ctx, ram);
                    ctx->SetS32(2, 4915200);
                    ctx->SetS32(4, ctx->GetS32(29) + 556);
                    ctx->SetS32(2, ctx->GetS32(2) + -8600);
                    ctx->SetS32(5, 2);
                    ctx->SetU64(31, 0x0028D34Cu);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 588, ctx->GetU32(2));
                    sub_00147668(ctx, ram);
                    ctx->SetS32(2, 4915200);
                    ctx->SetS32(4, ctx->GetS32(29) + 520);
                    ctx->SetS32(2, ctx->GetS32(2) + -8008);
                    ctx->SetS32(5, 2);
                    ctx->SetU64(31, 0x0028D364u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 552, ctx->GetU32(2));
                    sub_00147668(ctx, ram);
                    ctx->SetS32(2, 4915200);
                    ctx->SetS32(4, ctx->GetS32(29) + 484);
                    ctx->SetS32(2, ctx->GetS32(2) + -7416);
                    ctx->SetS32(5, 2);
                    ctx->SetU64(31, 0x0028D37Cu);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 516, ctx->GetU32(2));
                    sub_00147668(ctx, ram);
                    ctx->SetS32(2, 4915200);
                    ctx->SetS32(4, ctx->GetS32(29) + 448);
                    ctx->SetS32(2, ctx->GetS32(2) + -6824);
                    ctx->SetS32(5, 2);
                    ctx->SetU64(31, 0x0028D394u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 480, ctx->GetU32(2));
                    sub_00147668(ctx, ram);
                    ctx->SetS32(2, 4915200);
                    ctx->SetS32(4, ctx->GetS32(29) + 412);
                    ctx->SetS32(2, ctx->GetS32(2) + -6232);
                    ctx->SetS32(5, 2);
                    ctx->SetU64(31, 0x0028D3ACu);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 444, ctx->GetU32(2));
                    sub_00147668(ctx, ram);
                    ctx->SetS32(2, 4915200);
                    ctx->SetS32(4, ctx->GetS32(29) + 368);
                    ctx->SetS32(2, ctx->GetS32(2) + -5640);
                    ctx->SetS32(5, 2);
                    ctx->SetU64(31, 0x0028D3C4u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 400, ctx->GetU32(2));
                    sub_00147668(ctx, ram);
                    ctx->SetS32(2, 4915200);
                    ctx->SetS32(4, ctx->GetS32(29) + 324);
                    ctx->SetS32(2, ctx->GetS32(2) + -5048);
                    ctx->SetS32(5, 2);
                    ctx->SetU64(31, 0x0028D3DCu);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 356, ctx->GetU32(2));
                    sub_00147668(ctx, ram);
                    ctx->SetS32(2, 4915200);
                    ctx->SetS32(4, ctx->GetS32(29) + 288);
                    ctx->SetS32(2, ctx->GetS32(2) + -4456);
                    ctx->SetS32(5, 2);
                    ctx->SetU64(31, 0x0028D3F4u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 320, ctx->GetU32(2));
                    sub_00147668(ctx, ram);
                }
                // Re-reads object+916 because register 5, which held it earlier, was overwritten
                // by the calls above.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 916));
                bool linkIsNull = (ctx->GetU64(6) == ctx->GetU64(0));
                // Register 5 is set to 3 before the test and becomes the second argument of the
                // indirect call.
                ctx->SetS32(5, 3);
                if (!linkIsNull)
                {
                    // Same dispatch shape as before, using the table at linked+132 with the
                    // adjustment at +8 and the target at +12.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 132));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                    uint releaseTarget = ctx->GetU32(3);
                    ctx->SetU64(31, 0x0028D414u);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(releaseTarget, ctx, ram);
                }
                // Clears object+916; unless something sets it again, a later run of this method
                // takes the null path at the first test.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 916, ctx->GetU32(0));
                ctx->SetS32(2, 1);
                // Register 20 is sp+32, so this stores 1 at sp+88, the last word of the 60-byte
                // stack record that spans sp+32 to sp+91.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 56, ctx->GetU32(2));
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetS32(5, 1);
                ctx->SetS32(6, ctx->GetS32(29) + 36);
                // sp+48 is zeroed before the call. sub_0028B438 receives the object, 1, sp+36 and
                // sp+52, and its result is stored at sp+32 as the record's first word.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(0));
                ctx->SetU64(31, 0x0028D438u);
                ctx->SetS32(7, ctx->GetS32(29) + 52);
                sub_0028B438(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(2));
                // The object holds buffer fields at +896 (current write address) and +900 (limit).
                // Room exists only while current is below the limit, compared as unsigned 64-bit
                // values.
                ctx->SetS32(4, ctx->GetS32(19) + 892);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
                ctx->SetU64(2, (ulong)((ctx->GetU64(5) < ctx->GetU64(2)) ? 1 : 0));
                bool bufferIsFull = (ctx->GetU64(2) == ctx->GetU64(0));
                // Register 6 = object+980 is only needed by sub_00292390 in the else branch; the
                // append path overwrites register 6 before using it.
                ctx->SetS32(6, ctx->GetS32(19) + 980);
                if (!bufferIsFull)
                {
                    // Reserves one 60-byte entry by advancing the write address. For example, a
                    // write address of 0x1000 becomes 0x103C, and the entry is copied into 0x1000
                    // to 0x103B.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 896));
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(2) + 60);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 896, ctx->GetU32(2));
                    // Each Left/Right pair, at base+7 and base, moves one 8-byte value with no
                    // alignment requirement. Seven such values plus the word at +56 make up the 60
                    // bytes from object+980 to object+1039.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(19) + 987);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(19) + 980);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(19) + 995);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(19) + 988);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(19) + 1003);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(19) + 996);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(19) + 1011);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(19) + 1004);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 7);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + 15);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(3) + 8);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 23);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(3) + 16);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 31);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(3) + 24);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(19) + 1019);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(19) + 1012);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(19) + 1027);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(19) + 1020);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(19) + 1035);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(19) + 1028);
                    // The trailing word at +1036 is loaded into register 6 and written to entry+56
                    // after the last 8-byte pair is stored.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1036));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 39);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 32);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + 47);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(3) + 40);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 55);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(3) + 48);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 56, ctx->GetU32(6));
                }
                else
                {
                    // When there is no room, sub_00292390 receives object+892, the current write
                    // address and object+980, in registers 4 to 6.
                    ctx->SetU64(31, 0x0028D4ECu);
                    sub_00292390(ctx, ram);
                }
                // On both paths, the stack record built above, sp+32 to sp+91, now replaces the
                // object's record at +980 to +1039, using the same unaligned pairs and a final
                // 32-bit word.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 47);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 40);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 55);
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 48);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 63);
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 56);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(19) + 987);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(19) + 980);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(19) + 995);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(19) + 988);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(19) + 1003);
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(19) + 996);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(19) + 1011);
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(19) + 1004);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 71);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 64);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 79);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 72);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 87);
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 80);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(19) + 1019);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(19) + 1012);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(19) + 1027);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(19) + 1020);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(19) + 1035);
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(19) + 1028);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 1036, ctx->GetU32(5));
                // Table dispatch through object+132: the entry at +104/+108 is called first and
                // the one at +112/+116 second, each with the object plus its signed adjustment as
                // receiver.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 132));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 104));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 108));
                uint firstUpdateTarget = ctx->GetU32(3);
                ctx->SetU64(31, 0x0028D578u);
                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(firstUpdateTarget, ctx, ram);
                // The table pointer is reloaded because register 2 does not survive the first
                // indirect call.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 132));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 112));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 116));
                uint secondUpdateTarget = ctx->GetU32(3);
                ctx->SetU64(31, 0x0028D58Cu);
                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(secondUpdateTarget, ctx, ram);
                // Hands back the two slots filled at entry, sp+16 first and then sp+0, each passed
                // with the word currently stored in it as the second argument.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                ctx->SetU64(31, 0x0028D598u);
                ctx->SetS32(4, ctx->GetS32(29) + 16);
                sub_003DE4A8(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetU64(31, 0x0028D5A4u);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_003DE4A8(ctx, ram);
            }
            // Restores the saved registers from the same offsets used at entry, then releases the
            // 1008-byte frame so register 29 matches its value on entry.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 992));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 976));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 960));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 944));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 928));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 912));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 896));
            ctx->SetS32(29, ctx->GetS32(29) + 1008);
            // Control leaves through the dispatcher with the restored return address, not through
            // a plain return.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}

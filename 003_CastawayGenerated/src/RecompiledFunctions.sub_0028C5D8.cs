/*
 * Updates the guest object passed in register 4 so that the entry chosen by the index in register
 * 5 becomes the one recorded at object offset 200. It works directly on emulated PS2 CPU state and
 * RAM. Entries live in two parallel arrays of 4-byte pointers, with their bases at object offsets
 * 188 and 192; a flag word sits at offset 196, and the word at offset 184 is passed to most helper
 * calls. Depending on register 6, the code either wraps a supplied value or fills empty slots,
 * then hands the previous entry's slots and the new entry's slots to helpers and indirect calls,
 * and may run a case picked from a ten-entry jump table. It ends by storing the index at offset
 * 200 and setting bit 7 of the flag word; every path except the entry check and an unknown table
 * target leaves through the shared restore at the end.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Guest registers follow the MIPS convention: 4 to 7 carry arguments, 2 the return value,
        /// 29 the stack pointer and 31 the return address, while 16 to 23 are callee-saved, which
        /// is why they are spilled here and restored at the end. Register 0 always reads zero, so x
        /// + GetU64(0) is a plain copy.
        /// </summary>
        public static unsafe void sub_0028C5D8(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports that it handled this entry address itself, the method
            // returns before touching the guest stack, so there is no frame to unwind.
            if (RuntimeDispatcher.CheckEntry(0x28C5D8, ctx, ram)) return;
            // Opens a 160-byte frame: the register saves use offsets 32 to 159, while offsets 0 to
            // 23 form a six-word scratch block that is passed to helpers.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -160));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(19));
            // Register 19 keeps the object pointer for the whole method, register 21 the index and
            // register 16 the value from register 6, because every call overwrites the argument
            // registers.
            ctx->SetU64(19, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(22));
            ctx->SetU64(21, (ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetVec(16));
            // Register 22 holds the address of the flag word at offset 196; it is argument 4 of
            // sub_001249A0 here, with 6 as argument 5.
            ctx->SetS32(22, (int)(ctx->GetS32(19) + 196));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetVec(17));
            ctx->SetU64(16, (ctx->GetU64(6) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(18));
            ctx->SetU64(4, (ctx->GetU64(22) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(20));
            // Only 64 bits of the return address are saved, matching the 64-bit read in the
            // epilogue.
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU64(31));
            ctx->SetU64(31, 0x28C618);
            ctx->SetS32(5, (int)(6));
            sub_001249A0(ctx, ram);
            // A zero result ends the method at once: register 16 is reloaded from its save slot
            // because it already holds argument 6, and control skips to the shared restore.
            if ((ctx->GetU64(2) != ctx->GetU64(0)))
            {
                goto TempLabel38;
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
            goto TempLabel40;
            TempLabel38:
            {
                // A zero argument 6 takes the slot-filling path at TempLabel2; the copy into
                // register 4 comes before the branch, as in a MIPS delay slot, so it runs on both
                // paths.
                var tempVar0 = (ctx->GetU64(16) == ctx->GetU64(0));
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                if (tempVar0)
                    goto TempLabel2;
            }
            ctx->SetU64(31, 0x28C630);
            // Register 17, and later register 20, hold index times 4, the byte offset of this
            // entry in both pointer arrays; for index 3 that is 12.
            ctx->SetS32(17, (int)((int)(ctx->GetU32(21)) << 2));
            // sub_00145410 receives the non-zero argument 6, and its result is kept in register 18
            // for sub_0012A998.
            sub_00145410(ctx, ram);
            ctx->SetU64(20, (ctx->GetU64(17) + ctx->GetU64(0)));
            // These two steps build one 32-bit address, 0x4AC988, because the high half and a
            // signed low offset are set separately.
            ctx->SetS32(16, (int)(0x4B0000));
            // The scratch block is filled as words: 0 at offsets 0, 8, 12, 16 and 20, and the
            // register-16 address at offset 4. Offset 8 is overwritten below with the result of
            // sub_0012A998.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(0));
            ctx->SetS32(16, (int)(ctx->GetS32(16) + -13944));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetU32(16));
            ctx->SetU64(18, (ctx->GetU64(2) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU32(0));
            // sub_003C03B0 is called with 820 in register 4; its result and the value from
            // sub_00145410 become the two arguments of sub_0012A998.
            ctx->SetS32(4, (int)(820));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20), ctx->GetU32(0));
            ctx->SetU64(31, 0x28C660);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(0));
            sub_003C03B0(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x28C66C);
            ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
            sub_0012A998(ctx, ram);
            // sub_00142DD8 receives the word at object offset 184 and a pointer to the scratch
            // block, whose offset 8 now holds the result of sub_0012A998.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 184))));
            ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x28C67C);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(2));
            sub_00142DD8(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            // Offset 4 is written again so the block holds the address even if the previous call
            // changed it; sub_00141A48 then gets the block itself and 2.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetU32(16));
            ctx->SetU64(31, 0x28C68C);
            ctx->SetS32(5, (int)(2));
            sub_00141A48(ctx, ram);
            // Loads array192[index], the word at the offset-192 base plus index*4, and passes it
            // together with the index to sub_00144EA8.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 192))));
            ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0)));
            ctx->SetS32(2, (int)(ctx->GetS32(17) + ctx->GetS32(2)));
            ctx->SetU64(31, 0x28C6A0);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))));
            sub_00144EA8(ctx, ram);
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 192))));
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 184))));
            ctx->SetS32(17, (int)(ctx->GetS32(17) + ctx->GetS32(2)));
            // Calls through the entry itself: the word at entry+4 points to a record whose signed
            // 16-bit field at +24 is added to the entry pointer to form argument 4, and whose word
            // at +28 is the call target. Argument 5 is the offset-184 word, and the same pattern
            // repeats at each CallIndirect below.
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17)))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 4))));
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 24))));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 28))));
            // The target is captured before registers 31 and 4 are overwritten, then handed to the
            // dispatcher.
            var tempVar1 = ctx->GetU32(3);
            ctx->SetU64(31, 0x28C6C4);
            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(tempVar1, ctx, ram);
            // Computes index mod 6 into HI; because the divisor is the constant 6, the
            // zero-divisor branch below never runs here.
            ctx->SetS32(2, (int)(6));
            ctx->SetS32(5, (int)(1));
            {
                int dividend = (int)(ctx->GetS32(21));
                int divisor = (int)(ctx->GetS32(2));
                // Reproduces MIPS DIV results in C#: a zero divisor leaves the dividend in HI and
                // -1 or 1 in LO, and int.MinValue / -1 is special-cased because C# would throw
                // OverflowException there.
                if (divisor == 0)
                { ctx->LO = (ulong)((dividend >= 0) ? -1 : 1); ctx->HI = (ulong)dividend; }
                else if (dividend == int.MinValue && divisor == -1)
                { ctx->LO = unchecked((ulong)(int)0x80000000); ctx->HI = 0; }
                else { ctx->LO = (ulong)(dividend / divisor); ctx->HI = (ulong)(dividend % divisor); }
            }
            // Break code 7 is the trap that MIPS code raises on a zero divisor; register 2 holds 6
            // at this point, so the trap is not reached.
            if ((ctx->GetU64(2) == ctx->GetU64(0)))
            {
                RuntimeDispatcher.Break(ctx, ram, 7);
            }
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 196))));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 184))));
            ctx->SetU64(6, ctx->HI);
            // Sets bit (index mod 6) of the flag word: index 8 gives 8 mod 6 = 2 and ORs in 4. A
            // C# remainder keeps the dividend's sign, so index -1 gives -1, which the mask turns
            // into a shift of 31.
            ctx->SetS32(5, (int)((int)(ctx->GetU32(5)) << ((int)(ctx->GetU32(6)) & 31)));
            ctx->SetU64(3, (ctx->GetU64(3) | ctx->GetU64(5)));
            ctx->SetU64(31, 0x28C6F4);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 196), ctx->GetU32(3));
            // sub_00142EE8 receives the offset-184 word; its result becomes argument 5 of
            // sub_0027BDE0, whose argument 4 is 0x4C0000 + 23328.
            sub_00142EE8(ctx, ram);
            ctx->SetS32(4, (int)(0x4C0000));
            ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x28C704);
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 23328));
            sub_0027BDE0(ctx, ram);
            // Comparing the index with the word at offset 200 picks the next test: equal goes to
            // TempLabel3, which can end the method, and different goes straight to TempLabel5. On
            // both paths register 4 points at the flag word.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 200))));
            {
                var tempVar2 = (ctx->GetU64(21) != ctx->GetU64(3));
                ctx->SetS32(4, (int)(ctx->GetS32(19) + 196));
                if (tempVar2)
                    goto TempLabel5;
            }
            ctx->SetU64(4, (ctx->GetU64(22) + ctx->GetU64(0)));
            goto TempLabel3;
            TempLabel2:
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 188))));
            ctx->SetS32(3, (int)((int)(ctx->GetU32(21)) << 2));
            ctx->SetS32(16, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)))));
            {
                // A non-zero array188 slot leaves both slots as they are; the code only reloads
                // the word at offset 200 and rejoins the comparison at TempLabel1.
                var tempVar3 = (ctx->GetU64(2) != ctx->GetU64(0));
                ctx->SetU64(20, (ctx->GetU64(3) + ctx->GetU64(0)));
                if (tempVar3)
                    goto TempLabel6;
            }
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 192))));
            ctx->SetS32(2, (int)(ctx->GetS32(20) + ctx->GetS32(2)));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))));
            // A non-zero array192 slot also skips creation, even when the array188 slot is empty,
            // so new values are built only when both slots are zero.
            if ((ctx->GetU64(3) != ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 200))));
                goto TempLabel1;
            }
            ctx->SetU64(31, 0x28C74C);
            // With 20 in register 4, the result of sub_003C03B0 goes through sub_001451D8 and is
            // stored into array188[index] through the address kept in register 16.
            ctx->SetS32(4, (int)(20));
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x28C754);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            sub_001451D8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), ctx->GetU32(2));
            // Register 16 is switched to the address of array192[index]. sub_003C03B0 is called
            // with 296, and its result goes to sub_0012F138 with two zero arguments; that call's
            // result fills the slot.
            ctx->SetS32(4, (int)(296));
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 192))));
            ctx->SetU64(31, 0x28C768);
            ctx->SetS32(16, (int)(ctx->GetS32(20) + ctx->GetS32(16)));
            sub_003C03B0(ctx, ram);
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x28C778);
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_0012F138(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), ctx->GetU32(2));
            // The new array192 entry then goes through the same sub_00144EA8 and indirect-call
            // steps as on the argument-6 path.
            ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 192))));
            ctx->SetS32(2, (int)(ctx->GetS32(20) + ctx->GetS32(2)));
            ctx->SetU64(31, 0x28C790);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))));
            sub_00144EA8(ctx, ram);
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 192))));
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 184))));
            ctx->SetS32(2, (int)(ctx->GetS32(20) + ctx->GetS32(2)));
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 4))));
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 24))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 28))));
            var tempVar12 = (ctx->GetU32(2));
            ctx->SetU64(31, 0x28C7B4);
            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(tempVar12, ctx, ram);
            // Register 4 again points at the flag word, as TempLabel5 expects.
            ctx->SetS32(4, (int)(ctx->GetS32(19) + 196));
            goto TempLabel5;
            TempLabel6:
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 200))));
            TempLabel1:
            {
                // Compares the index with the word at offset 200, which was loaded by whichever
                // branch arrived here.
                var tempVar13 = (ctx->GetU64(21) != ctx->GetU64(2));
                ctx->SetS32(4, (int)(ctx->GetS32(19) + 196));
                if (tempVar13)
                    goto TempLabel5;
            }
            TempLabel3:
            ctx->SetU64(31, 0x28C7D0);
            ctx->SetS32(5, (int)(7));
            sub_001249A0(ctx, ram);
            {
                var tempVar14 = (ctx->GetU64(2) != ctx->GetU64(0));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
                if (tempVar14)
                    goto TempLabel39;
            }
            // A zero result falls through to TempLabel5, which makes the same call with 7 again.
            ctx->SetS32(4, (int)(ctx->GetS32(19) + 196));
            TempLabel5:
            ctx->SetU64(31, 0x28C7E4);
            ctx->SetS32(5, (int)(7));
            sub_001249A0(ctx, ram);
            // A non-zero result passes the previous entry's slots, array192[old] and then
            // array188[old] (where old is the offset-200 word), to sub_00142D38 with the
            // offset-184 word. A zero result skips this; either way register 2 ends up holding the
            // array188 base.
            if ((ctx->GetU64(2) != ctx->GetU64(0)))
            {
                goto TempLabel7;
            }
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 188))));
            goto TempLabel4;
            TempLabel7:
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 200))));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 192))));
            // The slot address is old*4 plus the array base; for old 2 and a base of 0x1000 that
            // is 0x1008.
            ctx->SetS32(2, (int)((int)(ctx->GetU32(2)) << 2));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 184))));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
            ctx->SetU64(31, 0x28C808);
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))));
            sub_00142D38(ctx, ram);
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 200))));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 188))));
            ctx->SetS32(2, (int)((int)(ctx->GetU32(2)) << 2));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 184))));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
            ctx->SetU64(31, 0x28C824);
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))));
            sub_00142D38(ctx, ram);
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 188))));
            TempLabel4:
            ctx->SetS32(18, (int)(0x4C0000));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 184))));
            // The new entry's slots, array188[index] and then array192[index], each go to
            // sub_00142C80 together with the offset-184 word.
            ctx->SetS32(2, (int)(ctx->GetS32(20) + ctx->GetS32(2)));
            ctx->SetU64(31, 0x28C83C);
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))));
            sub_00142C80(ctx, ram);
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 192))));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 184))));
            ctx->SetS32(2, (int)(ctx->GetS32(20) + ctx->GetS32(2)));
            ctx->SetU64(31, 0x28C850);
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))));
            sub_00142C80(ctx, ram);
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 188))));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 184))));
            ctx->SetS32(2, (int)(ctx->GetS32(20) + ctx->GetS32(2)));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))));
            // The same two slot values are then stored at offsets 16 and 20 of the structure that
            // offset 184 points to.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 16), ctx->GetU32(3));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 192))));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 184))));
            ctx->SetS32(2, (int)(ctx->GetS32(20) + ctx->GetS32(2)));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 20), ctx->GetU32(3));
            // Indirect calls follow on array192[old] and then array192[index]; old is read again
            // from offset 200, which is not updated until TempLabel8.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 200))));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 192))));
            ctx->SetS32(2, (int)((int)(ctx->GetU32(2)) << 2));
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 184))));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
            ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 4))));
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 24))));
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 28))));
            var tempVar5 = (ctx->GetU32(6));
            ctx->SetU64(31, 0x28C8A4);
            ctx->SetS32(4, (int)(ctx->GetS32(7) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(tempVar5, ctx, ram);
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 192))));
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 184))));
            ctx->SetS32(2, (int)(ctx->GetS32(20) + ctx->GetS32(2)));
            ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 4))));
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 24))));
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 28))));
            var tempVar6 = (ctx->GetU32(6));
            ctx->SetU64(31, 0x28C8C8);
            ctx->SetS32(4, (int)(ctx->GetS32(7) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(tempVar6, ctx, ram);
            // Reads a selector at offset 44 of the offset-184 structure. The compare is unsigned,
            // so negative values count as large; only 0 to 9 use the table, and everything else
            // goes to TempLabel8.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 184))));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 44))));
            ctx->SetU64(3, (ctx->GetU64(4) < 10 ? 1UL : 0));
            if ((ctx->GetU64(3) == ctx->GetU64(0)))
            {
                goto TempLabel8;
            }
            // The table entry address is 0x4C0000 + 27952 + selector*4, so selector 3 reads the
            // word at 0x4C6D3C.
            ctx->SetS32(3, (int)((int)(ctx->GetU32(4)) << 2));
            ctx->SetS32(2, (int)(0x4C0000));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 27952));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)))));
            var tempVar7 = ctx->GetU32(4);
            // Known guest addresses inside this function map to local labels. Any other target is
            // handed to the runtime, and this method returns without running its own restore.
            switch (tempVar7)
            {
                case (uint)0x28c8f4: goto TempLabel9;
                case (uint)0x28c914: goto TempLabel10;
                case (uint)0x28ca1c: goto TempLabel8;
                default: RuntimeDispatcher.JumpIndirect(tempVar7, ctx, ram); return;
            }
            TempLabel9:
            ctx->SetS32(2, (int)(6));
            ctx->SetS32(4, (int)(1));
            {
                int dividend = (int)(ctx->GetS32(21));
                int divisor = (int)(ctx->GetS32(2));
                if (divisor == 0)
                { ctx->LO = (ulong)((dividend >= 0) ? -1 : 1); ctx->HI = (ulong)dividend; }
                else if (dividend == int.MinValue && divisor == -1)
                { ctx->LO = unchecked((ulong)(int)0x80000000); ctx->HI = 0; }
                else { ctx->LO = (ulong)(dividend / divisor); ctx->HI = (ulong)(dividend % divisor); }
            }
            if ((ctx->GetU64(2) == ctx->GetU64(0)))
            {
                RuntimeDispatcher.Break(ctx, ram, 7);
            }
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 196))));
            ctx->SetS32(18, (int)(0x4C0000));
            goto TempLabel11;
            TempLabel10:
            ctx->SetS32(4, (int)(0x4C0000));
            ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 27928));
            ctx->SetU64(31, 0x28C928);
            ctx->SetS32(17, (int)(0x4B0000));
            sub_0027BD20(ctx, ram);
            ctx->SetS32(18, (int)(0x4C0000));
            ctx->SetU64(6, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(2, (int)(0x490000));
            ctx->SetS32(7, (int)(0x510000));
            // The word at 0x490000 + 10180 is the record count; when it is zero, the search is
            // skipped and record 0 is used.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 10180))));
            {
                var tempVar8 = (ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetU64(8, (ctx->GetU64(2) + ctx->GetU64(0)));
                if (tempVar8)
                    goto TempLabel14;
            }
            // Records are 64 bytes each, starting at the base stored at 0x510000 + 19376 + 108;
            // the word at +40 of each is compared with the key, beginning with record 0.
            ctx->SetS32(2, (int)(ctx->GetS32(7) + 19376));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 108))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 40))));
            {
                var tempVar9 = (ctx->GetU64(2) == ctx->GetU64(6));
                ctx->SetS32(2, (int)(ctx->GetS32(7) + 19376));
                if (tempVar9)
                    goto TempLabel15;
            }
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 10180))));
            // Linear search from record 1, with register 5 counting up while it stays below the
            // count, which is reread on every pass. A match leaves its number in register 16 and
            // no match leaves 0; with 3 records where record 2 matches, register 16 becomes 2.
            while ((true))
            {
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 1));
                ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(2) ? 1UL : 0));
                {
                    var tempVar10 = (ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, (int)((int)(ctx->GetU32(5)) << 6));
                    if (tempVar10)
                        goto TempLabel14;
                }
                ctx->SetS32(4, (int)(ctx->GetS32(7) + 19376));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 108))));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 40))));
                {
                    var tempVar11 = (ctx->GetU64(4) != ctx->GetU64(6));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 10180))));
                    if (!tempVar11)
                        break;
                }
            }
            ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
            TempLabel14:
            ctx->SetS32(2, (int)(ctx->GetS32(7) + 19376));
            TempLabel15:
            ctx->SetS32(3, (int)((int)(ctx->GetU32(16)) << 6));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 108))));
            ctx->SetS32(17, (int)(ctx->GetS32(17) + -13944));
            ctx->SetU64(31, 0x28C9A4);
            ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(3)));
            sub_002509F8(ctx, ram);
            // Its result takes the place of the sub_00145410 value from the first path and goes
            // through the same scratch-block sequence: sub_003C03B0 with 820, sub_0012A998,
            // sub_00142DD8 and sub_00141A48, with 0x4AC988 at offset 4.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetU32(17));
            ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(0));
            ctx->SetS32(4, (int)(820));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20), ctx->GetU32(0));
            ctx->SetU64(31, 0x28C9C8);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(0));
            sub_003C03B0(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x28C9D4);
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_0012A998(ctx, ram);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 184))));
            ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x28C9E4);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(2));
            sub_00142DD8(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetS32(5, (int)(2));
            ctx->SetU64(31, 0x28C9F4);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetU32(17));
            sub_00141A48(ctx, ram);
            // Index mod 6 is computed once more, so TempLabel11 can OR the matching bit into the
            // flag word as the main path did.
            ctx->SetS32(2, (int)(6));
            ctx->SetS32(4, (int)(1));
            {
                int dividend = (int)(ctx->GetS32(21));
                int divisor = (int)(ctx->GetS32(2));
                if (divisor == 0)
                { ctx->LO = (ulong)((dividend >= 0) ? -1 : 1); ctx->HI = (ulong)dividend; }
                else if (dividend == int.MinValue && divisor == -1)
                { ctx->LO = unchecked((ulong)(int)0x80000000); ctx->HI = 0; }
                else { ctx->LO = (ulong)(dividend / divisor); ctx->HI = (ulong)(dividend % divisor); }
            }
            if ((ctx->GetU64(2) == ctx->GetU64(0)))
            {
                RuntimeDispatcher.Break(ctx, ram, 7);
            }
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 196))));
            TempLabel11:
            ctx->SetU64(5, ctx->HI);
            ctx->SetS32(4, (int)((int)(ctx->GetU32(4)) << ((int)(ctx->GetU32(5)) & 31)));
            ctx->SetU64(3, (ctx->GetU64(3) | ctx->GetU64(4)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 196), ctx->GetU32(3));
            TempLabel8:
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 196))));
            ctx->SetS32(16, (int)(ctx->GetS32(18) + 31856));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 184))));
            ctx->SetS32(3, (int)(3));
            ctx->SetU64(2, (ctx->GetU64(2) | 128));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 200), ctx->GetU32(21));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 196), ctx->GetU32(2));
            ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(3));
            ctx->SetU64(31, 0x28CA48);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetU32(16));
            sub_00142DD8(ctx, ram);
            // Offset 4 is written again so the second call sees the same address whatever the
            // first call did to the block.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetU32(16));
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x28CA58);
            ctx->SetS32(5, (int)(2));
            sub_00141A48(ctx, ram);
            // Register 16's save slot is reloaded here because the early-exit branches jump past
            // this line after reloading it themselves.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
            TempLabel40:
            TempLabel39:
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 160));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}

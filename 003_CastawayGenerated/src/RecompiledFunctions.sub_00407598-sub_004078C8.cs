/*
 * Implements routines that work on one object passed in register 4, reached through a table whose
 * address sits in the object's word at offset 96. Each table entry is a signed halfword offset
 * followed by a target word; a call adds the offset to the object pointer, passes the sum as
 * register 4 and goes to the target through RuntimeDispatcher.CallIndirect. The four
 * record-writing routines call the entries at 712, 704 and 720 in that order (sub_00407598 only
 * for a nonzero count): the 704 call yields a pointer in register 2, which is filled with a tag
 * byte and payload before the 720 call. The last two routines set the object's own fields at
 * offsets 36 to 68, with sub_00407810 seeding four slots that sub_004078C8 later overwrites one at
 * a time. Every routine saves the registers from 16 up that it overwrites, plus the return
 * address, below register 29 and exits through RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // Function at 0x00407598
        public static unsafe void sub_00407598(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the body is skipped entirely, so this routine takes no
            // stack space and changes no register.
            if (RuntimeDispatcher.CheckEntry(0x407598, ctx, ram)) return;
            // Reserves 64 bytes: registers 16-18 go at offsets 48, 32 and 16 as 128-bit values and
            // the return address at offset 0; the epilogue reads them back from these same
            // offsets, so both ends must change together.
            ctx->SetS32(29, (int)ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            // The object (register 4), register 6 and the count (register 5) move into saved
            // registers because registers 4-6 are reloaded as arguments for each call below;
            // adding register 0, which reads as zero, is a plain copy.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            // A zero count skips all three calls and the record write, so only the save and
            // restore run.
            int countIsZero = ctx->GetU64(18) == ctx->GetU64(0) ? 1 : 0;
            // The caller's return address is saved before the branch so both paths restore it the
            // same way.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            if (countIsZero == 0)
            {
                // sub_00409550 gets the object still in register 4, the third argument as register
                // 5 and count*64 as register 6; a count of 3 gives 192. Its register 2 result is
                // kept in register 17 for the record.
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x004075c8);
                ctx->SetS32(6, (int)ctx->GetU32(18) << 6);
                sub_00409550(ctx, ram);
                // First table entry at 712/716, called with register 5 = 0 and register 6 = 12.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(6, 12);
                // The halfword is sign-extended, so 0xFFF8 becomes -8 and the first argument
                // becomes the object pointer minus 8.
                ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 712)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 716));
                uint firstTarget = ctx->GetU32(2);
                ctx->SetU64(31, 0x004075e8);
                ctx->SetS32(4, (int)ctx->GetS32(16) + (int)ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
                // Adds count*2 to the word at offset 84 of the structure that the object's first
                // word points to; a count of 5 adds 10.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(3, (int)ctx->GetU32(18) << 1);
                ctx->SetS32(5, 1);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 84));
                ctx->SetS32(2, (int)ctx->GetS32(2) + (int)ctx->GetS32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 84, ctx->GetU32(2));
                // Second entry at 704/708 with register 5 = 1; the register 2 it leaves is used as
                // the address of the record filled below.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));
                ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 704)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 708));
                uint secondTarget = ctx->GetU32(2);
                ctx->SetU64(31, 0x00407614);
                ctx->SetS32(4, (int)ctx->GetS32(16) + (int)ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
                // Record layout written here: tag byte 61 at +0, the low 16 bits of the count at
                // +2, and the sub_00409550 result at +4.
                ctx->SetS32(3, 61);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(17));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(3));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 2, (ushort)ctx->GetU32(18));
                // Third entry at 720/724 runs only after the record is filled, with the same
                // pointer adjustment as the other two.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));
                ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 720)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 724));
                uint thirdTarget = ctx->GetU32(3);
                ctx->SetU64(31, 0x00407638);
                ctx->SetS32(4, (int)ctx->GetS32(16) + (int)ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(thirdTarget, ctx, ram);
            }

            // Restores registers 16-18 and the return address from the prologue's offsets,
            // releases the 64 bytes, then resumes at the restored address.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (int)ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        // Function at 0x00407660
        public static unsafe void sub_00407660(CpuContext* ctx, byte* ram)
        {
            // Uses the same entry check and frame pattern, with 48 bytes holding registers 16-17
            // and the return address.
            if (RuntimeDispatcher.CheckEntry(0x407660, ctx, ram)) return;
            ctx->SetS32(29, (int)ctx->GetS32(29) + -48);
            // sub_00409550 is called with the object, the caller's register 5 unchanged, and a
            // fixed size of 32 in register 6; its result is kept in register 17.
            ctx->SetS32(6, 32);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x0040767c);
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            sub_00409550(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            // The first entry is called with registers 5 and 6 both zero.
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 712)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 716));
            uint firstTarget = ctx->GetU32(2);
            ctx->SetU64(31, 0x0040769c);
            ctx->SetS32(4, (int)ctx->GetS32(16) + (int)ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));
            // The second entry, again with register 5 = 1, supplies the record address in register
            // 2.
            ctx->SetS32(5, 1);
            ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 704)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 708));
            uint secondTarget = ctx->GetU32(2);
            ctx->SetU64(31, 0x004076b4);
            ctx->SetS32(4, (int)ctx->GetS32(16) + (int)ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
            // The record gets tag byte 9 at +0 and the sub_00409550 result at +4; no count field
            // is written here.
            ctx->SetS32(3, 9);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(17));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(3));
            // The third entry closes the sequence after the record is complete.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));
            ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 720)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 724));
            uint thirdTarget = ctx->GetU32(3);
            ctx->SetU64(31, 0x004076d4);
            ctx->SetS32(4, (int)ctx->GetS32(16) + (int)ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(thirdTarget, ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (int)ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        // Function at 0x004076e8
        public static unsafe void sub_004076E8(CpuContext* ctx, byte* ram)
        {
            // Unlike its neighbours this routine calls sub_00409550 nowhere; the record payload
            // comes from memory that register 5 points to.
            if (RuntimeDispatcher.CheckEntry(0x4076e8, ctx, ram)) return;
            ctx->SetS32(29, (int)ctx->GetS32(29) + -48);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Register 5 is a source pointer kept in register 17; four consecutive words are read
            // from it.
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));
            ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 712)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 716));
            uint firstTarget = ctx->GetU32(2);
            ctx->SetU64(31, 0x0040771c);
            ctx->SetS32(4, (int)ctx->GetS32(16) + (int)ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));
            // The second entry is called with register 5 = 3 rather than the 1 used elsewhere.
            ctx->SetS32(5, 3);
            ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 704)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 708));
            uint secondTarget = ctx->GetU32(2);
            ctx->SetU64(31, 0x00407734);
            ctx->SetS32(4, (int)ctx->GetS32(16) + (int)ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
            // Tag byte 54 goes to +0, then the four source words go to +8, +12, +16 and +20; this
            // routine writes nothing at +4.
            ctx->SetS32(3, 54);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(3));
            // The words pass through floating-point registers 0 and 1 as raw bits via SetFpuBits
            // and GetFpuBits, so the copy does no numeric conversion.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20, ctx->GetFpuBits(1));
            // The third entry is called only after all four words are copied.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));
            ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 720)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 724));
            uint thirdTarget = ctx->GetU32(3);
            ctx->SetU64(31, 0x00407770);
            ctx->SetS32(4, (int)ctx->GetS32(16) + (int)ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(thirdTarget, ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (int)ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        // Function at 0x00407788
        public static unsafe void sub_00407788(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x407788, ctx, ram)) return;
            ctx->SetS32(29, (int)ctx->GetS32(29) + -48);
            // Follows the same sequence as sub_00407660, except that sub_00409550 gets a size of
            // 16 in register 6.
            ctx->SetS32(6, 16);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x004077a4);
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            sub_00409550(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 712)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 716));
            uint firstTarget = ctx->GetU32(2);
            ctx->SetU64(31, 0x004077c4);
            ctx->SetS32(4, (int)ctx->GetS32(16) + (int)ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));
            ctx->SetS32(5, 1);
            ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 704)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 708));
            uint secondTarget = ctx->GetU32(2);
            ctx->SetU64(31, 0x004077dc);
            ctx->SetS32(4, (int)ctx->GetS32(16) + (int)ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
            // Tag byte 11 goes to +0 and the sub_00409550 result to +4.
            ctx->SetS32(3, 11);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(17));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));
            ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 720)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 724));
            uint thirdTarget = ctx->GetU32(3);
            ctx->SetU64(31, 0x004077fc);
            ctx->SetS32(4, (int)ctx->GetS32(16) + (int)ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(thirdTarget, ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (int)ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        // Function at 0x00407810
        public static unsafe void sub_00407810(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x407810, ctx, ram)) return;
            // An 80-byte frame holds registers 16-19 at 64, 48, 32 and 16, plus the return address
            // at 0.
            ctx->SetS32(29, (int)ctx->GetS32(29) + -80);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
            // Arguments are held across the calls: register 19 = object, register 18 = register
            // 5's value, register 17 = count from register 6.
            ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(5, 1);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            // The first table entry is called with register 5 = 1 and register 6 = 0.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 96));
            // Register 16 = count*64, the byte size passed to both sub_004094E8 and sub_00463750;
            // a count of 2 gives 128.
            ctx->SetS32(16, (int)ctx->GetU32(17) << 6);
            ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 712)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 716));
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, 0x00407854);
            ctx->SetS32(4, (int)ctx->GetS32(19) + (int)ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            // sub_004094E8 receives the object, count*64 and 16; its register 2 result is used as
            // the buffer pointer from here on.
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00407864);
            ctx->SetS32(6, 16);
            sub_004094E8(ctx, ram);
            // The count is stored at object offset 60 and the returned pointer at offset 56.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 60, ctx->GetU32(17));
            // sub_00463750 then gets that pointer, the caller's register 5 value and count*64.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0040787c);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 56, ctx->GetU32(2));
            sub_00463750(ctx, ram);
            // Fills four words at offsets 48, 44, 40 and 36 with 255, walking downward while
            // register 3 counts 3, 2, 1, 0.
            ctx->SetS32(4, (int)255);
            ctx->SetS32(3, 3);
            ctx->SetS32(2, (int)ctx->GetS32(19) + 48);
            int keepLooping;
            do
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4));
                ctx->SetS32(3, (int)ctx->GetS32(3) + -1);
                // The test runs after the decrement, so the body executes once for each starting
                // value 3, 2, 1 and 0 and stops when register 3 reaches -1.
                keepLooping = ctx->GetS64(3) >= 0L ? 1 : 0;
                ctx->SetS32(2, (int)ctx->GetS32(2) + -4);
            } while (keepLooping != 0);
            // Sets offsets 52 and 64 to 1; register 2 = 1 is also the value left in register 2 for
            // the caller.
            ctx->SetS32(2, 1);
            // Register 16's restore is interleaved with the stores; the stores use only registers
            // 2 and 19, and register 19 is restored after them.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 52, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 64, ctx->GetU32(2));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (int)ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        // Function at 0x004078c8
        public static unsafe void sub_004078C8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x4078c8, ctx, ram)) return;
            ctx->SetS32(29, (int)ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            // Register 17 = value from register 6, register 16 = object, register 18 = slot index
            // from register 5.
            ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Only values below 248, compared unsigned, can raise the word at offset 68; with 10
            // stored, a value of 20 stores 20, 5 leaves 10, and 300 leaves it untouched.
            ctx->SetU64(2, ctx->GetU64(17) < 248ul ? 1u : 0u);
            int notBelowLimit = ctx->GetU64(2) == ctx->GetU64(0) ? 1 : 0;
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            if (notBelowLimit == 0)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68));
                // This comparison is signed, so a stored word that reads as negative is replaced
                // by any value from 0 to 247.
                ctx->SetU64(2, (long)ctx->GetS64(2) < (long)ctx->GetS64(17) ? 1u : 0u);
                int notGreater = ctx->GetU64(2) == ctx->GetU64(0) ? 1 : 0;
                if (notGreater == 0)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68, ctx->GetU32(17));
                }
            }

            // The first table entry is called with register 5 = 1 and register 6 = 0, whether or
            // not offset 68 changed.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));
            ctx->SetS32(5, 1);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 712)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 716));
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x0040791c);
            ctx->SetS32(4, (int)ctx->GetS32(16) + (int)ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            // The slot address is object + index*4 + 36, one of the four words sub_00407810 set to
            // 255 for index 0 to 3; index 2 writes offset 44.
            ctx->SetS32(2, (int)ctx->GetU32(18) << 2);
            ctx->SetS32(3, 1);
            ctx->SetS32(2, (int)ctx->GetS32(16) + (int)ctx->GetS32(2));
            // Register 18 is restored only after its index was used in the address above;
            // restoring it earlier would change the slot written.
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 36, ctx->GetU32(17));
            // Offset 52 is set to 1, as sub_00407810 also does.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52, ctx->GetU32(3));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (int)ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}

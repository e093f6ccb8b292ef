/*
 * Builds a block of ten 80-byte records from two three-word vectors, A and B, and passes it in
 * three batches to a routine found in a table owned by the object in register 4. All of this runs
 * on an emulated register file and emulated RAM. The method reserves a 256-byte frame on register
 * 29 and saves the registers it uses. It keeps the object, A and B in registers 23, 21 and 22
 * across every call. Before and after the batches it calls through table slots at 296/300, 616/620
 * and 472/476, and it gets the block itself from sub_004094E8. Every record starts as a copy of
 * the 80-byte header at the block's start, and then its first three words are rebuilt so that each
 * component comes from either A or B. The second and third batches overwrite the records at 0, 80,
 * 160 and 240, so the order of the steps matters.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes all inputs and produces all effects through the emulated state. Register 4 holds
        /// an object address, and registers 5 and 6 hold the addresses of two vectors of at least
        /// three words, called A and B in these comments. Every Ps2Memory call reads or writes the
        /// emulated memory passed in ram. The visible output is the filled record block in that
        /// memory, plus whatever the routines called through the object's table do with it.
        /// </summary>
        public static void sub_003F72E0(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher's entry check returns true, the method exits at once. Nothing
            // has been pushed and no register has changed at that point, so that path needs no
            // restore.
            if (RuntimeDispatcher.CheckEntry(0x003F72E0u, ctx, ram)) return;
            // Reserves the frame by lowering register 29 by 256; for example, 0x01000000 becomes
            // 0x00FFFF00. Offsets 80 to 243 hold saved registers, and offsets 0 to 79 hold scratch
            // words, pointers and spills. The +256 before returning must stay equal to this
            // amount.
            ctx->SetS32(29, ctx->GetS32(29) + -256);
            // Saves registers 16 to 23 and 30 as full 128-bit values. This routine keeps its own
            // values in them across the indirect calls and hands the caller's values back at the
            // end. The offsets written here must match the reads in the restore sequence.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(22));
            // Register 21 was saved just above, before this copy overwrites it. Adding register 0,
            // which reads as zero on this MIPS-style register file, turns the add into a plain
            // copy. A's address moves from register 5 to 21, and the copies that follow move B
            // from 6 to 22 and the object from 4 to 23, where they survive the calls.
            ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(23));
            ctx->SetU64(22, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(17));
            ctx->SetU64(23, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(18));
            // Registers 5 and 6 are zeroed only after their values have been copied out. The first
            // indirect call therefore receives zero in both.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(19));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(30));
            // Only the low 64 bits of register 31 are kept. Each call site below overwrites it,
            // and the value read back from frame+80 is the one handed to OnReturn at the end.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
            // FPU register 20 is saved as raw bits because the routine later keeps a value in it
            // across an indirect call. The caller's own value must be returned intact.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetFpuBits(20));
            // Reads the table address from word 96 of the object, then the slot at 296/300: a
            // signed 16-bit offset and a 32-bit target. The offset is sign-extended and added to
            // the object address to form register 4. For example, a halfword of 0xFFF0 becomes -16
            // and gives the object address minus 16. Every indirect call here uses this pattern
            // with a different slot.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 96u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 296u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 300u));
            uint v0 = ctx->GetU32(2);
            // Register 31 gets this call site's link value before the jump, as the register
            // convention in use expects. Each later call site replaces it, and it is finally
            // restored from the frame.
            ctx->SetU64(31, 0x003F7338ul);
            ctx->SetS32(4, ctx->GetS32(23) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(v0, ctx, ram);
            // The table address is read again from the object after each call instead of being
            // kept in register 3. Register 3 is not among the registers this code treats as
            // surviving a call.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 96u));
            // Register 1 stages an integer bit pattern that is moved unchanged into FPU register
            // 12 just before the call through slot 616/620. The same slot is called again near the
            // end, with FPU 12 then holding a different pattern copied from FPU 20.
            ctx->SetS32(1, 1048576000);
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 616u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 620u));
            uint v02 = ctx->GetU32(2);
            ctx->SetU64(31, 0x003F7354ul);
            ctx->SetS32(4, ctx->GetS32(23) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(v02, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 96u));
            // Sets up the call through slot 472/476: registers 5, 6, 7 and 8 become 1, 2, 1 and 0.
            // The repeat of this call near the end passes 1, 2, 0 and 0, so the two differ only in
            // register 7.
            ctx->SetS32(7, 1);
            ctx->SetS32(5, 1);
            ctx->SetS32(6, 2);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 472u));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 476u));
            uint v03 = ctx->GetU32(2);
            ctx->SetU64(31, 0x003F7378ul);
            ctx->SetS32(4, ctx->GetS32(23) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(v03, ctx, ram);
            // Asks sub_004094E8 for the record block, passing the object address, 800 and 16. The
            // 800 matches the extent that is filled: ten 80-byte records at offsets 0 to 720, so
            // the last word written is at byte 796, inside the 800 bytes.
            ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetS32(5, 800);
            ctx->SetU64(31, 0x003F7388ul);
            ctx->SetS32(6, 16);
            sub_004094E8(ctx, ram);
            // Moves the block address returned in register 2 into register 16. Every later write
            // uses register 16 as its base, and the record pointers set up below are fixed offsets
            // from it.
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            // Starts filling the header. The bit pattern staged through register 1 goes into FPU 2
            // and is written to header bytes 12, 32 and 36, and later to byte 12 of every record.
            // The value 128 goes to bytes 48, 52, 56 and 60, 127 goes to byte 24, and bytes 16, 20
            // and 28 are zeroed from register 0.
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(2, ctx->GetU32(1));
            ctx->SetS32(2, 128);
            ctx->SetS32(3, 127);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(3));
            // Register 5 becomes block+80, the second record. Register 4 becomes block+96, and
            // register 3 (set a few lines on) becomes block+16. These are the destination and
            // source of the first copy loop, and registers 6 and 7 get its count of 3 and its
            // sentinel of -1.
            ctx->SetS32(5, ctx->GetS32(16) + 80);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 60u, ctx->GetU32(2));
            ctx->SetS32(7, -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48u, ctx->GetU32(2));
            ctx->SetS32(4, ctx->GetS32(16) + 96);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52u, ctx->GetU32(2));
            ctx->SetS32(6, 3);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56u, ctx->GetU32(2));
            ctx->SetS32(3, ctx->GetS32(16) + 16);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(0));
            // The pattern in FPU 2 is written to frame words 0 and 4 and then read back from word
            // 4 into FPU 0. As a result, header byte 36 gets the same bits as byte 32.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetFpuBits(2));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetFpuBits(0));
            // Reads B's first three words. Header bytes 0, 4 and 8 become B0, B1 and B2, with the
            // staged pattern at byte 12. B0 is also written to block+80, the first word of the
            // second record, through the base register rather than register 5, which names the
            // same address.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8u));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetFpuBits(3));
            // Copies header bytes 4, 8 and 12 into the second record, so its first 16 bytes match
            // the header's before the tail copies run.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetFpuBits(3));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12u, ctx->GetFpuBits(1));
            bool cond;
            // Copies four words from header+16 to record+16. Register 6 starts at 3 and the loop
            // ends when it equals register 7's -1. After each pass it holds 2, 1, 0 and then -1,
            // so exactly four words move. Every copy loop below has this shape: a count of 3 run
            // down to a -1 sentinel in whichever register is free.
            do {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(6, ctx->GetS32(6) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                // Both sides of the test were written through SetS32, so the 64-bit compare sees
                // matching upper halves whatever SetS32 stores there. The destination pointer is
                // still advanced after the test on the last pass but is not used again.
                cond = !(ctx->GetU64(6) == ctx->GetU64(7));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (cond);
            // Copies header bytes 32 to 44 into the second record one word at a time. Byte 32 is
            // read through the base register, and bytes 36 to 44 through register 2 (block+32).
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
            ctx->SetS32(2, ctx->GetS32(16) + 32);
            ctx->SetS32(3, ctx->GetS32(5) + 32);
            ctx->SetS32(7, ctx->GetS32(16) + 96);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 32u, ctx->GetFpuBits(0));
            // Register 17 keeps block+32 for the rest of the method. It is the fixed source for
            // bytes 36 to 44 of every later record, copied word by word ahead of each byte-48
            // loop.
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(16) + 48);
            ctx->SetS32(9, ctx->GetS32(5) + 64);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            // Registers 15, 14 and 30 hold block+48, block+16 and block+64: the three header
            // ranges copied into every record's tail. Registers 18, 19, 20, 7, 8, 10, 11, 12 and
            // 13 are set to the records at 80, 160, 240, 320, 400, 480, 560, 640 and 720.
            ctx->SetU64(15, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + 48);
            ctx->SetS32(6, 3);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetFpuBits(0));
            ctx->SetS32(18, ctx->GetS32(16) + 80);
            // There are not enough free registers for every record's byte-16 destination, so some
            // go to frame slots. Slot 24 holds block+96, 32 holds block+176, 40 holds block+256,
            // 16 holds block+496, 20 holds block+576, 28 holds block+656 and 36 holds block+736.
            // Registers 24 and 25 hold block+336 and block+416.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(7));
            ctx->SetS32(14, ctx->GetS32(16) + 16);
            ctx->SetS32(7, ctx->GetS32(16) + 176);
            ctx->SetS32(30, ctx->GetS32(16) + 64);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->SetS32(19, ctx->GetS32(16) + 160);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(7));
            ctx->SetS32(20, ctx->GetS32(16) + 240);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetFpuBits(0));
            ctx->SetS32(7, ctx->GetS32(16) + 256);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(7));
            ctx->SetS32(24, ctx->GetS32(16) + 336);
            ctx->SetS32(7, ctx->GetS32(16) + 320);
            ctx->SetS32(8, ctx->GetS32(16) + 400);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
            ctx->SetS32(25, ctx->GetS32(16) + 416);
            ctx->SetS32(2, ctx->GetS32(16) + 496);
            ctx->SetS32(10, ctx->GetS32(16) + 480);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetFpuBits(0));
            ctx->SetS32(11, ctx->GetS32(16) + 560);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(2));
            ctx->SetS32(12, ctx->GetS32(16) + 640);
            ctx->SetS32(2, ctx->GetS32(16) + 576);
            ctx->SetS32(13, ctx->GetS32(16) + 720);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(2));
            ctx->SetS32(3, -1);
            ctx->SetS32(2, ctx->GetS32(16) + 656);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetU32(2));
            ctx->SetS32(2, ctx->GetS32(16) + 736);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(2));
            // Copies header bytes 48 to 63 into the second record. Register 3 holds the -1
            // sentinel here because registers 4 and 5 carry the source and destination.
            do {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(6, ctx->GetS32(6) + -1);
                ctx->SetS32(4, ctx->GetS32(4) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                cond = !(ctx->GetU64(6) == ctx->GetU64(3));
                ctx->SetS32(5, ctx->GetS32(5) + 4);
            } while (cond);
            // Copies header bytes 64 to 79 into the second record, from register 30 to register 9
            // (record+64). After this, all 80 bytes of the record match the header.
            ctx->SetU64(4, ctx->GetU64(9) + ctx->GetU64(0));
            ctx->SetS32(5, 3);
            ctx->SetU64(3, ctx->GetU64(30) + ctx->GetU64(0));
            ctx->SetS32(6, -1);
            do {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                cond = !(ctx->GetU64(5) == ctx->GetU64(6));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (cond);
            // Rewrites the second record's first three words as A0, B1 and B2, with the staged
            // pattern as the fourth. Block+80 and register 18 name the same record here. Each
            // later record gets its own mix, with every component taken from A or from B.
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
            ctx->SetS32(5, 3);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8u));
            ctx->SetU64(3, ctx->GetU64(14) + ctx->GetU64(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetS32(6, -1);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u));
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80u, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12u, ctx->GetFpuBits(1));
            // Starts the record at block+160. Its first 16 bytes come from the header, which still
            // holds B0, B1, B2 and the staged pattern. Its byte-16 destination comes from frame
            // slot 32, which was loaded into register 4 above.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 160u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 12u, ctx->GetFpuBits(1));
            // Copies header bytes 16 to 31 into the record at 160, using the same four-pass count
            // as before.
            do {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                cond = !(ctx->GetU64(5) == ctx->GetU64(6));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (cond);
            // Bytes 32 to 47 come from the header, byte 32 directly and the rest through register
            // 17. Register 6 is set aside as the record's byte-64 address for the last loop, so
            // the sentinel moves to register 9.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
            ctx->SetS32(2, ctx->GetS32(19) + 32);
            ctx->SetS32(4, ctx->GetS32(19) + 48);
            ctx->SetS32(5, 3);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 32u, ctx->GetFpuBits(0));
            ctx->SetU64(3, ctx->GetU64(15) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(19) + 64);
            ctx->SetS32(9, -1);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(0));
            // Copies header bytes 48 to 63, with register 15 as the source and record+48 in
            // register 4 as the destination.
            do {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                cond = !(ctx->GetU64(5) == ctx->GetU64(9));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (cond);
            // The byte-64 destination held in register 6 moves into register 4 before register 6
            // is reused as the sentinel for the last of the three tail copies.
            ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetS32(5, 3);
            ctx->SetU64(3, ctx->GetU64(30) + ctx->GetU64(0));
            ctx->SetS32(6, -1);
            do {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                cond = !(ctx->GetU64(5) == ctx->GetU64(6));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (cond);
            // Rewrites the record at 160 as B0, A1, B2. Frame slot 40 is read into register 4 as
            // the byte-16 destination for the record at 240.
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, 3);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8u));
            ctx->SetU64(3, ctx->GetU64(14) + ctx->GetU64(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
            ctx->SetS32(6, -1);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 160u, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 12u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 240u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 8u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 12u, ctx->GetFpuBits(1));
            // Copies header bytes 16 to 31 into the record at 240, which was started from the
            // header just above.
            do {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                cond = !(ctx->GetU64(5) == ctx->GetU64(6));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (cond);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
            ctx->SetS32(2, ctx->GetS32(20) + 32);
            ctx->SetS32(4, ctx->GetS32(20) + 48);
            ctx->SetS32(5, 3);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 32u, ctx->GetFpuBits(0));
            ctx->SetU64(3, ctx->GetU64(15) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(20) + 64);
            ctx->SetS32(9, -1);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(0));
            do {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                cond = !(ctx->GetU64(5) == ctx->GetU64(9));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (cond);
            ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetS32(5, 3);
            ctx->SetU64(3, ctx->GetU64(30) + ctx->GetU64(0));
            ctx->SetS32(6, -1);
            do {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                cond = !(ctx->GetU64(5) == ctx->GetU64(6));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (cond);
            // Rewrites the record at 240 as A0, A1, B2. Register 24 supplies the byte-16
            // destination for the record at 320.
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
            ctx->SetU64(4, ctx->GetU64(24) + ctx->GetU64(0));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8u));
            ctx->SetS32(5, 3);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
            ctx->SetU64(3, ctx->GetU64(14) + ctx->GetU64(0));
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->SetS32(6, -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 240u, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 8u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 12u, ctx->GetFpuBits(1));
            // Starts the record at 320, addressed through register 7 from here on, with the
            // header's first 16 bytes.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 320u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 12u, ctx->GetFpuBits(1));
            do {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                cond = !(ctx->GetU64(5) == ctx->GetU64(6));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (cond);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
            ctx->SetS32(2, ctx->GetS32(7) + 32);
            ctx->SetS32(4, ctx->GetS32(7) + 48);
            ctx->SetS32(5, 3);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 32u, ctx->GetFpuBits(0));
            ctx->SetU64(3, ctx->GetU64(15) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(7) + 64);
            // Register 7 now addresses the record at 320, so register 9 takes the -1 sentinel for
            // its byte-48 loop.
            ctx->SetS32(9, -1);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(0));
            do {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                cond = !(ctx->GetU64(5) == ctx->GetU64(9));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (cond);
            ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetS32(5, 3);
            ctx->SetU64(3, ctx->GetU64(30) + ctx->GetU64(0));
            ctx->SetS32(6, -1);
            do {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                cond = !(ctx->GetU64(5) == ctx->GetU64(6));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (cond);
            // Rewrites the record at 320 as B0, A1, A2. Register 25 supplies the byte-16
            // destination for the record at 400.
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetU64(4, ctx->GetU64(25) + ctx->GetU64(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8u));
            ctx->SetS32(5, 3);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
            ctx->SetU64(3, ctx->GetU64(14) + ctx->GetU64(0));
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetS32(6, -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 320u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 12u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4u, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 400u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 8u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 12u, ctx->GetFpuBits(1));
            do {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                cond = !(ctx->GetU64(5) == ctx->GetU64(6));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (cond);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
            ctx->SetS32(2, ctx->GetS32(8) + 32);
            ctx->SetS32(4, ctx->GetS32(8) + 48);
            ctx->SetS32(5, 3);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 32u, ctx->GetFpuBits(0));
            ctx->SetU64(3, ctx->GetU64(15) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(8) + 64);
            // Register 7 is no longer needed once the record at 320 is complete, so it becomes the
            // sentinel for the record at 400.
            ctx->SetS32(7, -1);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(0));
            do {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                cond = !(ctx->GetU64(5) == ctx->GetU64(7));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (cond);
            ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetS32(5, 3);
            ctx->SetU64(3, ctx->GetU64(30) + ctx->GetU64(0));
            ctx->SetS32(6, -1);
            do {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                cond = !(ctx->GetU64(5) == ctx->GetU64(6));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (cond);
            // Rewrites the record at 400 as A0, A1, A2; it is the only record in the first batch
            // that takes all three words from A. Frame slot 16 supplies the destination for the
            // record at 480.
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
            ctx->SetS32(5, 3);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8u));
            ctx->SetU64(3, ctx->GetU64(14) + ctx->GetU64(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(6, -1);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 400u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 12u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4u, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 8u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 480u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 4u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 8u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 12u, ctx->GetFpuBits(1));
            do {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                cond = !(ctx->GetU64(5) == ctx->GetU64(6));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (cond);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
            ctx->SetS32(2, ctx->GetS32(10) + 32);
            ctx->SetS32(4, ctx->GetS32(10) + 48);
            ctx->SetS32(5, 3);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 32u, ctx->GetFpuBits(0));
            ctx->SetU64(3, ctx->GetU64(15) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(10) + 64);
            ctx->SetS32(7, -1);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(0));
            do {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                cond = !(ctx->GetU64(5) == ctx->GetU64(7));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (cond);
            ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetS32(5, 3);
            ctx->SetU64(3, ctx->GetU64(30) + ctx->GetU64(0));
            ctx->SetS32(6, -1);
            do {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                cond = !(ctx->GetU64(5) == ctx->GetU64(6));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (cond);
            // Rewrites the record at 480 as B0, B1, A2. Frame slot 20 supplies the destination for
            // the record at 560.
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, 3);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8u));
            ctx->SetU64(3, ctx->GetU64(14) + ctx->GetU64(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
            ctx->SetS32(6, -1);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u));
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 480u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 12u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 4u, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + 8u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 560u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 4u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 8u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 12u, ctx->GetFpuBits(1));
            do {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                cond = !(ctx->GetU64(5) == ctx->GetU64(6));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (cond);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
            ctx->SetS32(2, ctx->GetS32(11) + 32);
            ctx->SetS32(4, ctx->GetS32(11) + 48);
            ctx->SetS32(5, 3);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 32u, ctx->GetFpuBits(0));
            ctx->SetU64(3, ctx->GetU64(15) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(11) + 64);
            ctx->SetS32(7, -1);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(0));
            do {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                cond = !(ctx->GetU64(5) == ctx->GetU64(7));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (cond);
            ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetS32(5, 3);
            ctx->SetU64(3, ctx->GetU64(30) + ctx->GetU64(0));
            ctx->SetS32(6, -1);
            do {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                cond = !(ctx->GetU64(5) == ctx->GetU64(6));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (cond);
            // Rewrites the record at 560 as A0, B1, A2. Frame slot 28 supplies the destination for
            // the record at 640.
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
            ctx->SetS32(5, 3);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8u));
            ctx->SetU64(3, ctx->GetU64(14) + ctx->GetU64(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28u));
            ctx->SetS32(6, -1);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u));
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 560u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 12u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 4u, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 8u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 640u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 4u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 8u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 12u, ctx->GetFpuBits(1));
            do {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                cond = !(ctx->GetU64(5) == ctx->GetU64(6));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (cond);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
            ctx->SetS32(2, ctx->GetS32(12) + 32);
            // Register 7 holds the byte-64 address of the record at 640, and register 6 takes the
            // sentinel. The record at 640 is never rewritten afterwards, so it keeps the header's
            // B0, B1, B2 start.
            ctx->SetS32(7, ctx->GetS32(12) + 64);
            ctx->SetS32(4, ctx->GetS32(12) + 48);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 32u, ctx->GetFpuBits(0));
            ctx->SetS32(5, 3);
            ctx->SetU64(3, ctx->GetU64(15) + ctx->GetU64(0));
            ctx->SetS32(6, -1);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(0));
            do {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                cond = !(ctx->GetU64(5) == ctx->GetU64(6));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (cond);
            ctx->SetU64(4, ctx->GetU64(7) + ctx->GetU64(0));
            ctx->SetS32(5, 3);
            ctx->SetU64(3, ctx->GetU64(30) + ctx->GetU64(0));
            ctx->SetS32(6, -1);
            do {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                cond = !(ctx->GetU64(5) == ctx->GetU64(6));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (cond);
            // Fills the record at 720 from the record at 80 rather than from the header. So far
            // the records at 0 to 560 cover all eight ways of picking each component from A or B.
            // The records at 640 and 720 repeat the first two of them, B0 B1 B2 and A0 B1 B2.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
            ctx->SetS32(5, 3);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
            ctx->SetS32(6, -1);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 720u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(13) + 4u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(13) + 8u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(13) + 12u, ctx->GetFpuBits(0));
            // Copies bytes 16 to 31 of the record at 80 into the record at 720, using frame slots
            // 24 and 36 loaded just above as the source and destination.
            do {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                cond = !(ctx->GetU64(5) == ctx->GetU64(6));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (cond);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32u));
            ctx->SetS32(2, ctx->GetS32(18) + 32);
            ctx->SetS32(3, ctx->GetS32(13) + 32);
            // Register 9 keeps the byte-64 address of the record at 720, and register 7 the
            // byte-64 address of the record at 80, for the final loop. Register 8 is the sentinel
            // for the byte-48 loop.
            ctx->SetS32(9, ctx->GetS32(13) + 64);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(13) + 32u, ctx->GetFpuBits(0));
            ctx->SetS32(5, ctx->GetS32(13) + 48);
            ctx->SetS32(6, 3);
            ctx->SetS32(4, ctx->GetS32(18) + 48);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            ctx->SetS32(7, ctx->GetS32(18) + 64);
            ctx->SetS32(8, -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetFpuBits(1));
            do {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(6, ctx->GetS32(6) + -1);
                ctx->SetS32(4, ctx->GetS32(4) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                cond = !(ctx->GetU64(6) == ctx->GetU64(8));
                ctx->SetS32(5, ctx->GetS32(5) + 4);
            } while (cond);
            // Last tail copy of the first batch: bytes 64 to 79 of the record at 80 go to the
            // record at 720, so it becomes a full copy.
            ctx->SetU64(4, ctx->GetU64(9) + ctx->GetU64(0));
            ctx->SetU64(3, ctx->GetU64(7) + ctx->GetU64(0));
            ctx->SetS32(5, 3);
            ctx->SetS32(6, -1);
            do {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                cond = !(ctx->GetU64(5) == ctx->GetU64(6));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (cond);
            // First submission. The call through slot 24/28 receives the adjusted object address
            // in register 4, the block in register 5 and 10 in register 6. The 10 equals the
            // number of 80-byte records from 0 to 720.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 96u));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(6, 10);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            ctx->SetS32(4, ctx->GetS32(23) + ctx->GetS32(4));
            // Registers 14 and 15 are still needed as header source pointers after the call, so
            // their 128-bit values are spilled to frame 48 and 64 and reloaded afterwards.
            // Registers 16 to 23, 30 and FPU 20 are used after calls without reloading.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(14));
            uint v0x1 = ctx->GetU32(2);
            ctx->SetU64(31, 0x003F7C64ul);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(15));
            RuntimeDispatcher.CallIndirect(v0x1, ctx, ram);
            // Second batch. Header bytes 0 to 12 are rewritten as B0, B1, B2 and the staged
            // pattern. The record at 80 gets the same start, and its tail is then copied again
            // from the header.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8u));
            ctx->SetS32(6, -1);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, 3);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u));
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            // Register 14 is reloaded before it is copied into register 3 two lines later.
            // Register 15 is reloaded just before the loop that first needs it.
            ctx->SetVec(14, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetFpuBits(1));
            ctx->SetU64(3, ctx->GetU64(14) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetFpuBits(3));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12u, ctx->GetFpuBits(1));
            ctx->SetVec(15, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            do {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                cond = !(ctx->GetU64(5) == ctx->GetU64(6));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (cond);
            // Byte 32 and bytes 36 to 44 of the record at 80 are copied again from the header,
            // through the base register and register 17.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
            ctx->SetS32(2, ctx->GetS32(18) + 32);
            ctx->SetS32(4, ctx->GetS32(18) + 48);
            ctx->SetS32(5, 3);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 32u, ctx->GetFpuBits(0));
            ctx->SetU64(3, ctx->GetU64(15) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(18) + 64);
            ctx->SetS32(7, -1);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(0));
            do {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                cond = !(ctx->GetU64(5) == ctx->GetU64(7));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (cond);
            // Bytes 64 to 79 of the header are copied again into the record at 80, from register
            // 30.
            ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetS32(5, 3);
            ctx->SetU64(3, ctx->GetU64(30) + ctx->GetU64(0));
            ctx->SetS32(6, -1);
            do {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                cond = !(ctx->GetU64(5) == ctx->GetU64(6));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (cond);
            // In this batch the record at 80 becomes B0, A1, B2. Frame slot 32 supplies the
            // destination for the record at 160.
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, 3);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8u));
            ctx->SetU64(3, ctx->GetU64(14) + ctx->GetU64(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetS32(6, -1);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80u, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 160u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 12u, ctx->GetFpuBits(1));
            do {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                cond = !(ctx->GetU64(5) == ctx->GetU64(6));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (cond);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
            ctx->SetS32(2, ctx->GetS32(19) + 32);
            ctx->SetS32(4, ctx->GetS32(19) + 48);
            ctx->SetS32(5, 3);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 32u, ctx->GetFpuBits(0));
            ctx->SetU64(3, ctx->GetU64(15) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(19) + 64);
            ctx->SetS32(7, -1);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(0));
            do {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                cond = !(ctx->GetU64(5) == ctx->GetU64(7));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (cond);
            ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetS32(5, 3);
            ctx->SetU64(3, ctx->GetU64(30) + ctx->GetU64(0));
            ctx->SetS32(6, -1);
            do {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                cond = !(ctx->GetU64(5) == ctx->GetU64(6));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (cond);
            // In this batch the record at 160 becomes B0, B1, A2. Frame slot 40 supplies the
            // destination for the record at 240.
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(5, 3);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8u));
            ctx->SetU64(3, ctx->GetU64(14) + ctx->GetU64(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
            ctx->SetS32(6, -1);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u));
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 160u, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 12u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 240u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 8u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 12u, ctx->GetFpuBits(1));
            do {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                cond = !(ctx->GetU64(5) == ctx->GetU64(6));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (cond);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
            ctx->SetS32(2, ctx->GetS32(20) + 32);
            ctx->SetS32(4, ctx->GetS32(20) + 48);
            ctx->SetS32(5, 3);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 32u, ctx->GetFpuBits(0));
            ctx->SetU64(3, ctx->GetU64(15) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(20) + 64);
            ctx->SetS32(7, -1);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(0));
            do {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                cond = !(ctx->GetU64(5) == ctx->GetU64(7));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (cond);
            ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetS32(5, 3);
            ctx->SetU64(3, ctx->GetU64(30) + ctx->GetU64(0));
            ctx->SetS32(6, -1);
            do {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                cond = !(ctx->GetU64(5) == ctx->GetU64(6));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (cond);
            // The record at 240 becomes B0, A1, A2, so all four records in this batch (at 0, 80,
            // 160 and 240) start with B0. Register 5 gets the block and register 6 gets 4, the
            // number of those records.
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
            ctx->SetS32(6, 4);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8u));
            ctx->SetS32(1, 1065353216);
            // The staged pattern goes into FPU 20 because it is read again after the next call
            // without being reloaded. This depends on the call leaving FPU 20 unchanged; the
            // caller's FPU 20 was saved at frame+240.
            ctx->SetFpuBits(20, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 240u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 8u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 12u, ctx->GetFpuBits(20));
            // Calls slot 24/28 again, this time with register 2 as the table pointer and register
            // 3 as the target. Vector registers 14 and 15 are spilled around it, as for the first
            // submission.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 96u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 24u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
            ctx->SetS32(4, ctx->GetS32(23) + ctx->GetS32(4));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(14));
            uint v0x2 = ctx->GetU32(3);
            ctx->SetU64(31, 0x003F7F60ul);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(15));
            RuntimeDispatcher.CallIndirect(v0x2, ctx, ram);
            // Third batch. The header now starts with A0, A1, B2 and FPU 20's pattern at byte 12.
            // The record at 80 gets that start before its tail is refreshed from the header.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
            ctx->SetS32(6, -1);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8u));
            ctx->SetS32(5, 3);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetFpuBits(20));
            ctx->SetVec(14, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80u, ctx->GetFpuBits(1));
            ctx->SetU64(3, ctx->GetU64(14) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetFpuBits(2));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12u, ctx->GetFpuBits(1));
            ctx->SetVec(15, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            do {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                cond = !(ctx->GetU64(5) == ctx->GetU64(6));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (cond);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
            ctx->SetS32(2, ctx->GetS32(18) + 32);
            ctx->SetS32(4, ctx->GetS32(18) + 48);
            ctx->SetS32(5, 3);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 32u, ctx->GetFpuBits(0));
            ctx->SetU64(3, ctx->GetU64(15) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(18) + 64);
            ctx->SetS32(7, -1);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(0));
            do {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                cond = !(ctx->GetU64(5) == ctx->GetU64(7));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (cond);
            ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetS32(5, 3);
            ctx->SetU64(3, ctx->GetU64(30) + ctx->GetU64(0));
            ctx->SetS32(6, -1);
            do {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                cond = !(ctx->GetU64(5) == ctx->GetU64(6));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (cond);
            // In this batch the record at 80 becomes A0, B1, B2.
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
            ctx->SetS32(5, 3);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8u));
            ctx->SetU64(3, ctx->GetU64(14) + ctx->GetU64(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetS32(6, -1);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u));
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 160u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 12u, ctx->GetFpuBits(1));
            do {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                cond = !(ctx->GetU64(5) == ctx->GetU64(6));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (cond);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
            ctx->SetS32(2, ctx->GetS32(19) + 32);
            ctx->SetS32(4, ctx->GetS32(19) + 48);
            ctx->SetS32(5, 3);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 32u, ctx->GetFpuBits(0));
            ctx->SetU64(3, ctx->GetU64(15) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(19) + 64);
            ctx->SetS32(7, -1);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(0));
            do {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                cond = !(ctx->GetU64(5) == ctx->GetU64(7));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (cond);
            ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetS32(5, 3);
            ctx->SetU64(3, ctx->GetU64(30) + ctx->GetU64(0));
            ctx->SetS32(6, -1);
            do {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                cond = !(ctx->GetU64(5) == ctx->GetU64(6));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (cond);
            // In this batch the record at 160 becomes A0, A1, A2.
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
            ctx->SetU64(3, ctx->GetU64(14) + ctx->GetU64(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8u));
            ctx->SetS32(5, 3);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
            ctx->SetS32(6, -1);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 160u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 12u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 240u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 8u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 12u, ctx->GetFpuBits(1));
            do {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                cond = !(ctx->GetU64(5) == ctx->GetU64(6));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (cond);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
            ctx->SetS32(2, ctx->GetS32(20) + 32);
            // This copy uses register 4 as the source and register 3 as the destination, the
            // reverse of the other loops; it still moves the same four words, bytes 48 to 63.
            ctx->SetU64(4, ctx->GetU64(15) + ctx->GetU64(0));
            ctx->SetS32(3, ctx->GetS32(20) + 48);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 32u, ctx->GetFpuBits(0));
            ctx->SetS32(5, 3);
            ctx->SetS32(6, ctx->GetS32(20) + 64);
            ctx->SetS32(7, -1);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(0));
            do {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(4, ctx->GetS32(4) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                cond = !(ctx->GetU64(5) == ctx->GetU64(7));
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            } while (cond);
            ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetU64(3, ctx->GetU64(30) + ctx->GetU64(0));
            ctx->SetS32(5, 3);
            ctx->SetS32(6, -1);
            do {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                cond = !(ctx->GetU64(5) == ctx->GetU64(6));
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (cond);
            // The record at 240 becomes A0, B1, A2, so all four records in this batch start with
            // A0. Register 6 again carries 4.
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u));
            ctx->SetS32(6, 4);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8u));
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(20, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 240u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 8u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 12u, ctx->GetFpuBits(20));
            // Third submission through slot 24/28. Registers 14 and 15 are not spilled here
            // because no header pointer is needed after this call.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 96u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 24u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
            uint v0x3 = ctx->GetU32(3);
            ctx->SetU64(31, 0x003F8250ul);
            ctx->SetS32(4, ctx->GetS32(23) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(v0x3, ctx, ram);
            // Repeats the slot 472/476 call with registers 5 to 8 set to 1, 2, 0 and 0. Register 9
            // holds the table address for this call only.
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 96u));
            ctx->SetS32(5, 1);
            ctx->SetS32(6, 2);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(9) + 472u));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 476u));
            uint v0x4 = ctx->GetU32(2);
            ctx->SetU64(31, 0x003F8274ul);
            ctx->SetS32(4, ctx->GetS32(23) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(v0x4, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 96u));
            // FPU 12 gets FPU 20's bits, the same pattern written to every record's fourth word,
            // for the second call through slot 616/620.
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 616u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 620u));
            uint v0x5 = ctx->GetU32(2);
            ctx->SetU64(31, 0x003F828Cul);
            ctx->SetS32(4, ctx->GetS32(23) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(v0x5, ctx, ram);
            // Restores every saved register from the offsets used at entry. The order among these
            // reads does not matter, but all of them must come before the frame is released.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 240u));
            // Releases the 256-byte frame, matching the reservation at entry, and passes the
            // restored register 31 to OnReturn.
            ctx->SetS32(29, ctx->GetS32(29) + 256);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}

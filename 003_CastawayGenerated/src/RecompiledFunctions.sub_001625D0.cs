/*
 * Runs one guest routine on an emulated CPU context and guest RAM. It opens an 848-byte frame and
 * asks sub_0034A420 for an object. When one comes back, it configures the object in register 18
 * through a long series of table calls and processes each entry of the list passed through
 * register 5. It then clamps a box around a point taken from the register 4 structure and the
 * integers in registers 6 and 7, and reads one 32-bit cell per box position. Cells that name a
 * list entry add it to the list passed in register 9, and the word at register 10's address is set
 * to 1 when enough cells have a zero second byte.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
namespace Castaway.Generated
{
    /// <summary>
    /// MIPS to C# recompilation of 0x001625D0.
    /// Calling convention: (CpuContext* ctx, byte* ram).
    /// </summary>
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Registers follow the MIPS convention. Register 29 is the stack pointer, 31 the return
        /// address, 4 to 7 and 8 to 11 carry arguments, and 2 carries the result. Registers 16 to
        /// 23 and 30 must survive calls, so values needed after a call are parked in them or in
        /// frame slots, and this method saves and restores them itself.
        /// </summary>
        public static void sub_001625D0(CpuContext* ctx, byte* ram)
        {
            // CheckEntry receives this routine's own entry address, since 1451472 is 0x1625D0 as
            // in the method name. When it returns true the method returns at once, before the
            // stack pointer is changed, so there is nothing to restore.
            if (RuntimeDispatcher.CheckEntry(1451472, ctx, ram)) return;
            // Opens the frame. Every stack slot below is an offset from this new stack pointer,
            // and the epilogue adds the same 848 back, so the two numbers must change together.
            ctx->SetS32(29, (int)ctx->GetS32(29) + -848);
            // Register 2 holds a base constant. Register 16 is derived from it a few lines down
            // and is then passed to sub_0034A420 as its first argument.
            ctx->SetS32(2, unchecked((int)5308416));
            // Registers 16 to 23 and 30 are stored as full 128-bit values at sp+688 through
            // sp+816, interleaved with moves that read argument registers before they are reused.
            // The epilogue reloads each one from the same slot.
            Write128(ctx, ram, (uint)ctx->GetS32(29) + 816, ctx->GetVec(16));
            Write128(ctx, ram, (uint)ctx->GetS32(29) + 688, ctx->GetVec(30));
            ctx->SetS32(16, (int)ctx->GetS32(2) + 19760);
            Write128(ctx, ram, (uint)ctx->GetS32(29) + 704, ctx->GetVec(23));
            // The incoming register 4 pointer is kept in register 30 until the box calculation,
            // which reads its floats at offsets 0 and 4, its halfwords at 8 and 10 and its word at
            // 24.
            ctx->SetU64(30, ctx->GetU64(4) + ctx->GetU64(0));
            Write128(ctx, ram, (uint)ctx->GetS32(29) + 800, ctx->GetVec(17));
            // The incoming register 9 is kept in register 23. It is the value returned in register
            // 2, and it is also the three-word list (start, end, capacity end) that the cell scan
            // appends to.
            ctx->SetU64(23, ctx->GetU64(9) + ctx->GetU64(0));
            Write128(ctx, ram, (uint)ctx->GetS32(29) + 784, ctx->GetVec(18));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            Write128(ctx, ram, (uint)ctx->GetS32(29) + 768, ctx->GetVec(19));
            Write128(ctx, ram, (uint)ctx->GetS32(29) + 752, ctx->GetVec(20));
            Write128(ctx, ram, (uint)ctx->GetS32(29) + 736, ctx->GetVec(21));
            Write128(ctx, ram, (uint)ctx->GetS32(29) + 720, ctx->GetVec(22));
            // The return address and the callee-saved float registers 20 and 21 are saved because
            // this routine makes calls and loads its own values into f20 and f21.
            Write64(ctx, ram, (uint)ctx->GetS32(29) + 672, ctx->GetU64(31));
            Write32(ctx, ram, (uint)ctx->GetS32(29) + 840, ctx->GetFpuBits(21));
            Write32(ctx, ram, (uint)ctx->GetS32(29) + 832, ctx->GetFpuBits(20));
            // The arguments in registers 5, 6, 7 and 10 are parked at sp+616, sp+620, sp+624 and
            // sp+628 because callees may overwrite argument registers. Every later use reloads
            // them from these slots.
            Write32(ctx, ram, (uint)ctx->GetS32(29) + 616, ctx->GetU32(5));
            Write32(ctx, ram, (uint)ctx->GetS32(29) + 620, ctx->GetU32(6));
            Write32(ctx, ram, (uint)ctx->GetS32(29) + 624, ctx->GetU32(7));
            // Before each direct or indirect call, register 31 is loaded with an address inside
            // this routine, so the callee and RuntimeDispatcher see the return address the guest
            // code would have produced.
            ctx->SetU64(31, (ulong)1451564);
            Write32(ctx, ram, (uint)ctx->GetS32(29) + 628, ctx->GetU32(10));
            sub_0034A420(ctx, ram);
            // The result is stored at sp+632 on both branches and is read back from there for
            // every later use. When it is zero, the whole body is skipped and the routine returns
            // register 23 through the epilogue.
            bool _v1 = ctx->GetU64(2) == ctx->GetU64(0);
            Write32(ctx, ram, (uint)ctx->GetS32(29) + 632, ctx->GetU32(2));
            if (!_v1)
            {
                // Reads an object pointer from a fixed global slot (base plus 1832). This is the
                // first of many calls of one shape. The object's first word locates a table, and a
                // signed 16-bit value at an even slot offset in that table is added to the object
                // pointer to form the first argument. The word four bytes later is the address
                // passed to CallIndirect.
                ctx->SetS32(2, unchecked((int)4849664));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(6, (int)Read32(ctx, ram, (uint)ctx->GetS32(2) + 1832));
                ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetS32(6)));
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, (uint)ctx->GetS32(3) + 144));
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(3) + 148));
                uint _t0 = (uint)ctx->GetS32(2);
                ctx->SetU64(31, (ulong)1451604);
                ctx->SetS32(4, (int)ctx->GetS32(6) + (int)ctx->GetS32(4));
                // Calls slot 144/148 of the global object with register 5 set to zero. The result
                // in register 2 is kept in register 18, the object that most later calls reach
                // through its word at offset 96.
                RuntimeDispatcher.CallIndirect(_t0, ctx, ram);
                // The sp+632 object is reloaded because the call may have replaced register 3. For
                // this object the table pointer sits at offset 156 rather than 0, and register 18
                // is passed as the second argument.
                ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetS32(29) + 632));
                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(6, (int)Read32(ctx, ram, (uint)ctx->GetS32(29) + 632));
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(3) + 156));
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, (uint)ctx->GetS32(2) + 16));
                ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetS32(2) + 20));
                uint _t1 = (uint)ctx->GetS32(3);
                ctx->SetU64(31, (ulong)1451640);
                ctx->SetS32(4, (int)ctx->GetS32(6) + (int)ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_t1, ctx, ram);
                // sub_00161EC0 receives the incoming register 4 pointer, the sp+632 object and the
                // register 18 object in registers 4, 5 and 6.
                ctx->SetS32(5, (int)Read32(ctx, ram, (uint)ctx->GetS32(29) + 632));
                ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                ctx->SetU64(31, (ulong)1451656);
                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                sub_00161EC0(ctx, ram);
                // Loads a pointer from offset 432 of the register 16 structure, then clears a
                // global word. The unsigned addend 4294944440 wraps in 32-bit arithmetic, so the
                // store lands 22856 bytes below the base constant in register 2.
                ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetS32(16) + 432));
                ctx->SetS32(2, unchecked((int)5308416));
                Write32(ctx, ram, (uint)ctx->GetS32(2) + 4294944440u, ctx->GetU32(0));
                // Chooses the object for the next call. It takes the word at offset 20 when that
                // word is non-zero. Otherwise it takes the word at offset 20 of the object that
                // offset 24 points to, when offset 24 is non-zero, and zero in the remaining case.
                // Register 7 ends up with the choice in all three cases.
                ctx->SetS32(4, (int)Read32(ctx, ram, (uint)ctx->GetS32(3) + 20));
                bool _v2 = !(ctx->GetU64(4) == ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
                if (!_v2)
                {
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(3) + 24));
                    bool _v3 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!_v3)
                    {
                        ctx->SetS32(7, (int)Read32(ctx, ram, (uint)ctx->GetS32(2) + 20));
                    }
                }
                // This object's table is found at its own offset 76. f20 is set from a fixed bit
                // pattern just before the call, and it is read after the call without reloading
                // because f20 is callee-saved under the MIPS convention.
                ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetS32(7) + 76));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(1, unchecked((int)1065353216));
                ctx->SetFpuBits(20, ctx->GetU32(1));
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, (uint)ctx->GetS32(3) + 16));
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(3) + 20));
                uint _t2 = (uint)ctx->GetS32(2);
                ctx->SetU64(31, (ulong)1451732);
                ctx->SetS32(4, (int)ctx->GetS32(7) + (int)ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_t2, ctx, ram);
                // Fills sp+16..sp+31 with four copies of f20 and copies those four words to
                // sp+0..sp+15. Register 5 points at sp+0 for the following call through slot
                // 384/388 of register 18's table.
                Write32(ctx, ram, (uint)ctx->GetS32(29) + 16, ctx->GetFpuBits(20));
                ctx->SetS32(2, (int)ctx->GetS32(29) + 16);
                Write32(ctx, ram, (uint)ctx->GetS32(2) + 4, ctx->GetFpuBits(20));
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                Write32(ctx, ram, (uint)ctx->GetS32(2) + 8, ctx->GetFpuBits(20));
                Write32(ctx, ram, (uint)ctx->GetS32(2) + 12, ctx->GetFpuBits(20));
                ctx->SetFpuBits(0, Read32(ctx, ram, (uint)ctx->GetS32(29) + 16));
                Write32(ctx, ram, (uint)ctx->GetS32(29), ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Read32(ctx, ram, (uint)ctx->GetS32(2) + 4));
                Write32(ctx, ram, (uint)ctx->GetS32(29) + 4, ctx->GetFpuBits(1));
                ctx->SetFpuBits(0, Read32(ctx, ram, (uint)ctx->GetS32(2) + 8));
                Write32(ctx, ram, (uint)ctx->GetS32(29) + 8, ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Read32(ctx, ram, (uint)ctx->GetS32(2) + 12));
                Write32(ctx, ram, (uint)ctx->GetS32(29) + 12, ctx->GetFpuBits(1));
                // Register 18's table is reread from its offset 96 before every call, since each
                // call may have changed registers 2 to 4.
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(18) + 96));
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, (uint)ctx->GetS32(2) + 384));
                ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetS32(2) + 388));
                uint _t3 = (uint)ctx->GetS32(3);
                ctx->SetU64(31, (ulong)1451808);
                ctx->SetS32(4, (int)ctx->GetS32(18) + (int)ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_t3, ctx, ram);
                // Builds five small argument blocks for slot 408/412. Register 5 points at sp+48
                // (two zero words), register 6 at sp+64 (two f20 words), register 7 at sp+80
                // (zero, then f20), register 8 at sp+96 (f20, then zero) and register 9 at sp+32
                // (three zeros, then f20).
                Write32(ctx, ram, (uint)ctx->GetS32(29) + 32, ctx->GetU32(0));
                ctx->SetS32(9, (int)ctx->GetS32(29) + 32);
                Write32(ctx, ram, (uint)ctx->GetS32(29) + 36, ctx->GetU32(0));
                ctx->SetS32(2, (int)ctx->GetS32(29) + 64);
                Write32(ctx, ram, (uint)ctx->GetS32(29) + 40, ctx->GetU32(0));
                ctx->SetS32(10, (int)ctx->GetS32(29) + 80);
                Write32(ctx, ram, (uint)ctx->GetS32(9) + 12, ctx->GetFpuBits(20));
                ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, (int)ctx->GetS32(29) + 48);
                ctx->SetU64(7, ctx->GetU64(10) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetS32(18) + 96));
                ctx->SetS32(8, (int)ctx->GetS32(29) + 96);
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, (uint)ctx->GetS32(3) + 408));
                Write32(ctx, ram, (uint)ctx->GetS32(29) + 48, ctx->GetU32(0));
                Write32(ctx, ram, (uint)ctx->GetS32(29) + 52, ctx->GetU32(0));
                ctx->SetS32(4, (int)ctx->GetS32(18) + (int)ctx->GetS32(4));
                Write32(ctx, ram, (uint)ctx->GetS32(29) + 64, ctx->GetFpuBits(20));
                Write32(ctx, ram, (uint)ctx->GetS32(2) + 4, ctx->GetFpuBits(20));
                Write32(ctx, ram, (uint)ctx->GetS32(29) + 80, ctx->GetU32(0));
                Write32(ctx, ram, (uint)ctx->GetS32(10) + 4, ctx->GetFpuBits(20));
                Write32(ctx, ram, (uint)ctx->GetS32(29) + 100, ctx->GetU32(0));
                Write32(ctx, ram, (uint)ctx->GetS32(29) + 96, ctx->GetFpuBits(20));
                // f21 is loaded from the zero word just stored at sp+100, so f21 holds zero bits
                // for the rest of the routine. It is passed in f12 to this call.
                ctx->SetFpuBits(21, Read32(ctx, ram, (uint)ctx->GetS32(29) + 100));
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(3) + 412));
                uint _t4 = (uint)ctx->GetS32(2);
                ctx->SetU64(31, (ulong)1451912);
                ctx->SetFpuBits(12, ctx->GetFpuBits(21));
                RuntimeDispatcher.CallIndirect(_t4, ctx, ram);
                // Derives the entry count of the register 5 list as the end word minus the start
                // word, shifted right by 2 for four-byte entries. A start of 0x1000 and an end of
                // 0x1010 give a count of 4. The count is saved at sp+636 and bounds the element
                // loop and the later list lookups.
                ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetS32(29) + 616));
                // Slot 584/588 receives f21 in f12 and f13 and f20 in f14, f15 and f16. The count
                // is stored while this call is being set up.
                ctx->SetFpuBits(14, ctx->GetFpuBits(20));
                ctx->SetS32(6, (int)Read32(ctx, ram, (uint)ctx->GetS32(18) + 96));
                ctx->SetFpuBits(12, ctx->GetFpuBits(21));
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(3) + 4));
                ctx->SetFpuBits(15, ctx->GetFpuBits(14));
                ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetS32(3)));
                ctx->SetFpuBits(16, ctx->GetFpuBits(14));
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, (uint)ctx->GetS32(6) + 584));
                ctx->SetFpuBits(13, ctx->GetFpuBits(12));
                ctx->SetS32(2, (int)((int)ctx->GetS32(2) - (int)ctx->GetS32(3)));
                ctx->SetS32(5, (int)Read32(ctx, ram, (uint)ctx->GetS32(6) + 588));
                ctx->SetS32(2, (int)ctx->GetS32(2) >> 2);
                ctx->SetS32(4, (int)ctx->GetS32(18) + (int)ctx->GetS32(4));
                uint _t5 = (uint)ctx->GetS32(5);
                ctx->SetU64(31, (ulong)1451976);
                Write32(ctx, ram, (uint)ctx->GetS32(29) + 636, ctx->GetU32(2));
                RuntimeDispatcher.CallIndirect(_t5, ctx, ram);
                // Slot 472/476 is called with the integers 1, 3, 0 and 0 in registers 5 to 8.
                ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetS32(18) + 96));
                ctx->SetS32(5, 1);
                ctx->SetS32(6, 3);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, (uint)ctx->GetS32(3) + 472));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(3) + 476));
                uint _t6 = (uint)ctx->GetS32(2);
                ctx->SetU64(31, (ulong)1452012);
                ctx->SetS32(4, (int)ctx->GetS32(18) + (int)ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_t6, ctx, ram);
                // Register 5 points at a 12-byte record at sp+112, whose address is also kept at
                // sp+660. The slot 368/372 calls here and in the element loop pass this record.
                ctx->SetS32(5, (int)ctx->GetS32(29) + 112);
                ctx->SetS32(4, (int)ctx->GetS32(29) + 224);
                Write32(ctx, ram, (uint)ctx->GetS32(29) + 660, ctx->GetU32(5));
                ctx->SetS32(3, unchecked((int)4294967295u));
                ctx->SetS32(2, unchecked((int)3));
                ctx->SetS32(2, (int)ctx->GetS32(2) + -1);
                while (true)
                {
                    if (ctx->GetU64(2) == ctx->GetU64(3))
                    {
                        break;
                    }
                    ctx->SetS32(2, (int)ctx->GetS32(2) + -1);
                }
                // Clears the words at offsets 12 and 28 of each 32-byte step starting at sp+224.
                // Register 3 counts 3, 2, 1, 0 and stops when it reaches -1, so four passes clear
                // sp+236, 252, 268, 284, 300, 316, 332 and 348.
                ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
                ctx->SetS32(3, unchecked((int)3));
                ctx->SetS32(4, unchecked((int)4294967295u));
                bool _v4;
                do
                {
                    Write32(ctx, ram, (uint)ctx->GetS32(2) + 12, ctx->GetU32(0));
                    ctx->SetS32(3, (int)ctx->GetS32(3) + -1);
                    Write32(ctx, ram, (uint)ctx->GetS32(2) + 28, ctx->GetU32(0));
                    _v4 = !(ctx->GetU64(3) == ctx->GetU64(4));
                    ctx->SetS32(2, (int)ctx->GetS32(2) + 32);
                } while (_v4);
                // Clears sp+352 and sp+356. Slot 304/308 is then called with 8 in register 5, and
                // slot 368/372 with the sp+112 record. The element loop repeats this same pair
                // once per element.
                Write32(ctx, ram, (uint)ctx->GetS32(29) + 352, ctx->GetU32(0));
                ctx->SetS32(5, unchecked((int)8));
                Write32(ctx, ram, (uint)ctx->GetS32(29) + 356, ctx->GetU32(0));
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(18) + 96));
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, (uint)ctx->GetS32(2) + 304));
                ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetS32(2) + 308));
                uint _t7 = (uint)ctx->GetS32(3);
                ctx->SetU64(31, (ulong)1452136);
                ctx->SetS32(4, (int)ctx->GetS32(18) + (int)ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_t7, ctx, ram);
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(18) + 96));
                ctx->SetS32(5, (int)Read32(ctx, ram, (uint)ctx->GetS32(29) + 660));
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, (uint)ctx->GetS32(2) + 368));
                ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetS32(2) + 372));
                uint _t8 = (uint)ctx->GetS32(3);
                ctx->SetU64(31, (ulong)1452160);
                ctx->SetS32(4, (int)ctx->GetS32(18) + (int)ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_t8, ctx, ram);
                ctx->SetS32(7, (int)Read32(ctx, ram, (uint)ctx->GetS32(18) + 96));
                // Slot 336/340 is called three times, with register 5 set to 64, then 16, then
                // 128, and register 6 set to zero each time.
                ctx->SetS32(5, 64);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, (uint)ctx->GetS32(7) + 336));
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(7) + 340));
                uint _t9 = (uint)ctx->GetS32(2);
                ctx->SetU64(31, (ulong)1452188);
                ctx->SetS32(4, (int)ctx->GetS32(18) + (int)ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_t9, ctx, ram);
                ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetS32(18) + 96));
                ctx->SetS32(5, 16);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, (uint)ctx->GetS32(3) + 336));
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(3) + 340));
                uint _t10 = (uint)ctx->GetS32(2);
                ctx->SetU64(31, (ulong)1452216);
                ctx->SetS32(4, (int)ctx->GetS32(18) + (int)ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_t10, ctx, ram);
                ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetS32(18) + 96));
                ctx->SetS32(5, 128);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, (uint)ctx->GetS32(3) + 336));
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(3) + 340));
                uint _t11 = (uint)ctx->GetS32(2);
                ctx->SetU64(31, (ulong)1452244);
                ctx->SetS32(4, (int)ctx->GetS32(18) + (int)ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_t11, ctx, ram);
                ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetS32(18) + 96));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                // Slot 488/492 gets register 5 = 0, register 6 = 0 and register 7 = 1.
                ctx->SetS32(7, 1);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, (uint)ctx->GetS32(3) + 488));
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(3) + 492));
                uint _t12 = (uint)ctx->GetS32(2);
                ctx->SetU64(31, (ulong)1452276);
                ctx->SetS32(4, (int)ctx->GetS32(18) + (int)ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_t12, ctx, ram);
                // Fills 63 halfwords at sp+368 so that entry i holds i + 1, using the word at
                // sp+560 as the counter. The counter's low halfword is multiplied by 1 (register
                // 7) and 1 is added. The first pass stores 1 at sp+368 and the last stores 63 at
                // sp+492; the loop stops when the counter reaches 63.
                Write32(ctx, ram, (uint)ctx->GetS32(29) + 560, ctx->GetU32(0));
                ctx->SetS32(7, 1);
                ctx->SetS32(8, (int)ctx->GetS32(29) + 368);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                long _v5;
                bool _v6;
                do
                {
                    ctx->SetZ32(4, Read16(ctx, ram, (uint)ctx->GetS32(29) + 560));
                    ctx->SetS32(3, (int)((int)ctx->GetU32(6) << 1));
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(29) + 560));
                    ctx->SetS32(3, (int)ctx->GetS32(8) + (int)ctx->GetS32(3));
                    // The product is written through LO and HI as the guest multiply would write
                    // it; only its low 32 bits are used.
                    _v5 = (long)(int)ctx->GetS32(4) * (long)(int)ctx->GetS32(7);
                    ctx->LO = (ulong)(int)_v5;
                    ctx->HI = (ulong)(int)(_v5 >> 32);
                    ctx->SetS32(5, (int)(int)_v5);
                    ctx->SetS32(2, (int)ctx->GetS32(2) + 1);
                    ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(4, (int)ctx->GetS32(5) + (int)ctx->GetS32(7));
                    Write16(ctx, ram, (uint)ctx->GetS32(3), (ushort)ctx->GetU32(4));
                    ctx->SetU64(5, (ulong)(((long)ctx->GetU64(6) < 63L) ? 1 : 0));
                    _v6 = !(ctx->GetU64(5) == ctx->GetU64(0));
                    Write32(ctx, ram, (uint)ctx->GetS32(29) + 560, ctx->GetU32(2));
                } while (_v6);
                // The element loop runs only when the count from sp+636 is positive. The index at
                // sp+560 is reset to zero either way.
                ctx->SetS32(6, (int)Read32(ctx, ram, (uint)ctx->GetS32(29) + 636));
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                bool _v7 = (long)ctx->GetS64(6) <= 0L;
                Write32(ctx, ram, (uint)ctx->GetS32(29) + 560, ctx->GetU32(0));
                if (!_v7)
                {
                    // Saves the addresses sp+560 (the current index) and sp+564 at sp+640 and
                    // sp+644, so the lookup at L4 can pick either slot by pointer.
                    ctx->SetS32(2, (int)ctx->GetS32(29) + 560);
                    ctx->SetS32(3, (int)ctx->GetS32(29) + 564);
                    Write32(ctx, ram, (uint)ctx->GetS32(29) + 640, ctx->GetU32(2));
                    Write32(ctx, ram, (uint)ctx->GetS32(29) + 644, ctx->GetU32(3));
                    ctx->SetS32(5, (int)Read32(ctx, ram, (uint)ctx->GetS32(29) + 616));
                    bool _v8;
                    // For each element, register 16 is the pointer at start + index*4 of the
                    // register 5 list, and register 20 is the element's word at offset 380.
                    // Register 22 becomes 1 only under two conditions. First, sub_00254090 must
                    // return non-zero. Second, after a call on the element's offset 912 object,
                    // the word at offset 192 of the object at offset 236 of that call's result
                    // must be zero.
                    do
                    {
                        ctx->SetS32(3, (int)((int)ctx->GetU32(4) << 2));
                        ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(5)));
                        ctx->SetS32(2, (int)ctx->GetS32(2) + (int)ctx->GetS32(3));
                        ctx->SetS32(16, (int)Read32(ctx, ram, (uint)ctx->GetS32(2)));
                        ctx->SetS32(4, (int)Read32(ctx, ram, (uint)ctx->GetS32(16) + 912));
                        ctx->SetU64(31, (ulong)1452416);
                        ctx->SetS32(20, (int)Read32(ctx, ram, (uint)ctx->GetS32(16) + 380));
                        // sub_00254090 receives the element's word at offset 912. A zero result
                        // leaves register 22 at zero.
                        sub_00254090(ctx, ram);
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(5, (int)Read32(ctx, ram, (uint)ctx->GetS32(16) + 912));
                            ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetS32(5) + 80));
                            ctx->SetS32(4, (int)(short)Read16(ctx, ram, (uint)ctx->GetS32(3) + 16));
                            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(3) + 20));
                            uint _t13 = (uint)ctx->GetS32(2);
                            ctx->SetU64(31, (ulong)1452448);
                            ctx->SetS32(4, (int)ctx->GetS32(5) + (int)ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(_t13, ctx, ram);
                            ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetS32(2) + 236));
                            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(3) + 192));
                            // The unsigned compare against 1 is true only for zero, so register 22
                            // is 1 exactly when the loaded word is zero.
                            ctx->SetU64(22, (ulong)((ctx->GetU64(2) < 1UL) ? 1 : 0));
                        }
                        // An element with both register 20 and register 22 zero jumps straight to
                        // L5, which only advances the index. Otherwise register 2 gets the
                        // element's word at offset 1296, which is tested for non-zero below.
                        if (!(ctx->GetU64(20) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(16) + 1296));
                        }
                        else
                        {
                            bool _v9 = ctx->GetU64(22) == ctx->GetU64(0);
                            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(29) + 560));
                            if (_v9)
                            {
                                goto L5;
                            }
                            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(16) + 1296));
                        }
                        // Register 19 is element+924. When it is non-zero, register 17 becomes the
                        // word at element+948 (offset 24 from register 19). Register 21 becomes
                        // the word at offset 24 of the element's offset 968 object when that
                        // pointer is set. Both stay zero otherwise, and register 3 is 1 when the
                        // offset 1296 word is non-zero.
                        ctx->SetS32(19, (int)ctx->GetS32(16) + 924);
                        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                        bool _v10 = ctx->GetU64(19) == ctx->GetU64(0);
                        ctx->SetU64(3, ctx->GetU64(0) < ctx->GetU64(2) ? (ulong)1 : 0UL);
                        if (!_v10)
                        {
                            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(16) + 968));
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                ctx->SetS32(21, (int)Read32(ctx, ram, (uint)ctx->GetS32(2) + 24));
                            }
                            ctx->SetS32(17, (int)Read32(ctx, ram, (uint)ctx->GetS32(19) + 24));
                        }
                        // When register 22 is set, every call in the else branch is skipped, and
                        // control goes straight to L4 with the index in register 4.
                        if (!(ctx->GetU64(22) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(4, (int)Read32(ctx, ram, (uint)ctx->GetS32(29) + 560));
                        }
                        else
                        {
                            // Register 20 is non-zero here, because a zero register 20 with a zero
                            // register 22 already jumped to L5. If its word at offset 156 is
                            // non-zero, slot 224/228 of register 18's table is called with
                            // register 17 and register 21, and control continues at L4.
                            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(20) + 156));
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                bool _v11 = ctx->GetU64(20) == ctx->GetU64(0);
                                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                if (!_v11)
                                {
                                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(18) + 96));
                                    ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                                    ctx->SetS32(4, (int)(short)Read16(ctx, ram, (uint)ctx->GetS32(2) + 224));
                                    int _cd = 1;
                                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetS32(2) + 228));
                                    if (_cd != 0) goto L0;
                                }
                            }
                            // Slot 240/244 is called directly with register 17 and register 21
                            // only when register 19 is non-zero, register 21 is positive, register
                            // 17 is non-zero and register 3 is 1. Every other case goes to L1 or
                            // L2, which build a 64-byte block at sp+496 instead.
                            if (ctx->GetU64(19) == ctx->GetU64(0))
                            {
                                ctx->SetVec(3, Read128(ctx, ram, (uint)ctx->GetS32(16) + 208));
                                goto L2;
                            }
                            if (!((long)ctx->GetU64(21) > 0L) || ctx->GetU64(17) == ctx->GetU64(0))
                            {
                                goto L1;
                            }
                            bool _v12 = ctx->GetU64(3) == ctx->GetU64(0);
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            if (_v12)
                            {
                                goto L1;
                            }
                            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(18) + 96));
                            ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                            ctx->SetS32(4, (int)(short)Read16(ctx, ram, (uint)ctx->GetS32(2) + 240));
                            ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetS32(2) + 244));
                        // L0 completes whichever slot was selected (224/228 or 240/244), then
                        // jumps to L4 with the index reloaded into register 4.
                        L0:;
                            uint _t14 = (uint)ctx->GetS32(3);
                            ctx->SetU64(31, (ulong)1452620);
                            ctx->SetS32(4, (int)ctx->GetS32(18) + (int)ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(_t14, ctx, ram);
                            int _cf = 1;
                            ctx->SetS32(4, (int)Read32(ctx, ram, (uint)ctx->GetS32(29) + 560));
                            if (_cf != 0) goto L4;
                        // L1 copies a 64-byte block into sp+496..sp+559. The source is the
                        // register 17 pointer when register 19, register 17 and register 3 are all
                        // non-zero; otherwise it is element+208, copied through L2.
                        L1:;
                            if (ctx->GetU64(19) == ctx->GetU64(0))
                            {
                                ctx->SetVec(3, Read128(ctx, ram, (uint)ctx->GetS32(16) + 208));
                            }
                            else
                            {
                                if (ctx->GetU64(17) == ctx->GetU64(0))
                                {
                                    ctx->SetVec(3, Read128(ctx, ram, (uint)ctx->GetS32(16) + 208));
                                }
                                else
                                {
                                    if (ctx->GetU64(3) == ctx->GetU64(0))
                                    {
                                        ctx->SetVec(3, Read128(ctx, ram, (uint)ctx->GetS32(16) + 208));
                                    }
                                    else
                                    {
                                        ctx->SetVec(2, Read128(ctx, ram, (uint)ctx->GetS32(17)));
                                        Write128(ctx, ram, (uint)ctx->GetS32(29) + 496, ctx->GetVec(2));
                                        ctx->SetVec(3, Read128(ctx, ram, (uint)ctx->GetS32(17) + 16));
                                        Write128(ctx, ram, (uint)ctx->GetS32(29) + 512, ctx->GetVec(3));
                                        ctx->SetVec(2, Read128(ctx, ram, (uint)ctx->GetS32(17) + 32));
                                        Write128(ctx, ram, (uint)ctx->GetS32(29) + 528, ctx->GetVec(2));
                                        ctx->SetVec(3, Read128(ctx, ram, (uint)ctx->GetS32(17) + 48));
                                        int _d0 = 1;
                                        Write128(ctx, ram, (uint)ctx->GetS32(29) + 544, ctx->GetVec(3));
                                        if (_d0 != 0) goto L3;
                                    }
                                }
                            }
                        // L2 enters with the first 16 bytes of element+208 already in vector
                        // register 3. It stores them and then copies the other three 16-byte
                        // pieces.
                        L2:;
                            ctx->SetS32(4, (int)ctx->GetS32(16) + 208);
                            Write128(ctx, ram, (uint)ctx->GetS32(29) + 496, ctx->GetVec(3));
                            ctx->SetVec(2, Read128(ctx, ram, (uint)ctx->GetS32(4) + 16));
                            Write128(ctx, ram, (uint)ctx->GetS32(29) + 512, ctx->GetVec(2));
                            ctx->SetVec(3, Read128(ctx, ram, (uint)ctx->GetS32(4) + 32));
                            Write128(ctx, ram, (uint)ctx->GetS32(29) + 528, ctx->GetVec(3));
                            ctx->SetVec(2, Read128(ctx, ram, (uint)ctx->GetS32(4) + 48));
                            Write128(ctx, ram, (uint)ctx->GetS32(29) + 544, ctx->GetVec(2));
                        // sub_00330470 is called with the element. The float it returns in f0 is
                        // added to the word at sp+552, offset 56 of the copied block, so the
                        // change goes only to the frame copy.
                        L3:;
                            ctx->SetU64(31, (ulong)1452728);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00330470(ctx, ram);
                            ctx->SetFpuBits(1, Read32(ctx, ram, (uint)ctx->GetS32(29) + 552));
                            ctx->SetS32(5, (int)ctx->GetS32(29) + 496);
                            ctx->SetS32(6, unchecked((int)1));
                            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                            Write32(ctx, ram, (uint)ctx->GetS32(29) + 552, ctx->GetFpuBits(1));
                            // The adjusted block at sp+496 is then passed with register 6 = 1 to
                            // slot 240/244 of register 18's table.
                            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(18) + 96));
                            ctx->SetS32(4, (int)(short)Read16(ctx, ram, (uint)ctx->GetS32(2) + 240));
                            ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetS32(2) + 244));
                            uint _t15 = (uint)ctx->GetS32(3);
                            ctx->SetU64(31, (ulong)1452768);
                            ctx->SetS32(4, (int)ctx->GetS32(18) + (int)ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(_t15, ctx, ram);
                            ctx->SetS32(4, (int)Read32(ctx, ram, (uint)ctx->GetS32(29) + 560));
                        }
                    // L4 sets sp+564 to 63 and chooses the pointer saved at sp+644 or sp+640, so
                    // the word read is min(index, 63). The table entry there (index + 1 for
                    // indices up to 62) is converted to a float v, and sp+52 becomes v * f1 + f1,
                    // with f1 loaded from a fixed bit pattern. For index 5 the entry is 6, giving
                    // 7 times f1 up to rounding.
                    L4:;
                        ctx->SetS32(2, unchecked((int)63));
                        Write32(ctx, ram, (uint)ctx->GetS32(29) + 564, ctx->GetU32(2));
                        ctx->SetS32(5, unchecked((int)8));
                        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetS32(29) + 644));
                        // With index 70, register 2 is 1, register 3 keeps sp+564, and 63 is read.
                        // With index 5, register 2 is 0, the pointer switches to sp+560, and 5 is
                        // read.
                        ctx->SetU64(2, (long)ctx->GetS64(2) < (long)ctx->GetS64(4) ? (ulong)1 : 0UL);
                        ctx->SetS32(6, (int)Read32(ctx, ram, (uint)ctx->GetS32(29) + 640));
                        ctx->SetS32(1, unchecked((int)1006632960));
                        ctx->SetFpuBits(1, ctx->GetU32(1));
                        if (ctx->GetU64(2) == 0UL)
                        {
                            ctx->SetU64(3, (ulong)ctx->GetU64(6));
                        }
                        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(3)));
                        ctx->SetS32(2, (int)((int)ctx->GetU32(2) << 1));
                        ctx->SetS32(3, (int)ctx->GetS32(29) + (int)ctx->GetS32(2));
                        ctx->SetZ32(4, Read16(ctx, ram, (uint)ctx->GetS32(3) + 368));
                        Write32(ctx, ram, (uint)ctx->GetS32(29) + 48, ctx->GetU32(0));
                        ctx->SetFpuBits(0, ctx->GetU32(4));
                        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                        Write32(ctx, ram, (uint)ctx->GetS32(29) + 56, ctx->GetU32(0));
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                        Write32(ctx, ram, (uint)ctx->GetS32(29) + 52, ctx->GetFpuBits(0));
                        // The left/right load and store pairs move the eight bytes at sp+48..sp+55
                        // as one doubleword into sp+112..sp+119, and sp+56 is copied to sp+120.
                        // The sp+112 record becomes zero, the value just computed, and zero.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)ctx->GetS32(29) + 55);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetS32(29) + 48);
                        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetS32(29) + 56));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)ctx->GetS32(29) + 119);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)ctx->GetS32(29) + 112);
                        Write32(ctx, ram, (uint)ctx->GetS32(29) + 120, ctx->GetU32(3));
                        // The sp+112 record is resubmitted through slot 304/308 (with 8) and slot
                        // 368/372, the same pair called once before the loop.
                        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(18) + 96));
                        ctx->SetS32(4, (int)(short)Read16(ctx, ram, (uint)ctx->GetS32(2) + 304));
                        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetS32(2) + 308));
                        uint _t16 = (uint)ctx->GetS32(3);
                        ctx->SetU64(31, (ulong)1452900);
                        ctx->SetS32(4, (int)ctx->GetS32(18) + (int)ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(_t16, ctx, ram);
                        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(18) + 96));
                        ctx->SetS32(5, (int)Read32(ctx, ram, (uint)ctx->GetS32(29) + 660));
                        ctx->SetS32(4, (int)(short)Read16(ctx, ram, (uint)ctx->GetS32(2) + 368));
                        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetS32(2) + 372));
                        uint _t17 = (uint)ctx->GetS32(3);
                        ctx->SetU64(31, (ulong)1452924);
                        ctx->SetS32(4, (int)ctx->GetS32(18) + (int)ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(_t17, ctx, ram);
                        // When register 22 is set, sub_0034F118 receives register 18, the
                        // element's word at offset 1832, register 19, zero, register 17, register
                        // 21 and zero in registers 4 to 10, and the index advances. Otherwise,
                        // when register 20 is non-zero, sub_00453D48 is called with register 20
                        // and register 18.
                        bool _v13 = ctx->GetU64(22) == ctx->GetU64(0);
                        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                        if (!_v13)
                        {
                            ctx->SetS32(5, (int)Read32(ctx, ram, (uint)ctx->GetS32(16) + 1832));
                            ctx->SetU64(8, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(9, ctx->GetU64(21) + ctx->GetU64(0));
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(31, (ulong)1452960);
                            ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_0034F118(ctx, ram);
                            int _d1 = 1;
                            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(29) + 560));
                            if (_d1 != 0) goto L5;
                        }
                        bool _v14 = ctx->GetU64(20) == ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                        if (!_v14)
                        {
                            ctx->SetU64(31, (ulong)1452984);
                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                            sub_00453D48(ctx, ram);
                        }
                        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(29) + 560));
                    // L5 increments the index at sp+560 and repeats while it is below the count at
                    // sp+636. Register 5 is reloaded with the list pointer for the next pass.
                    L5:;
                        ctx->SetS32(2, (int)ctx->GetS32(2) + 1);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        Write32(ctx, ram, (uint)ctx->GetS32(29) + 560, ctx->GetU32(2));
                        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(29) + 636));
                        ctx->SetU64(3, (ulong)(((long)ctx->GetU64(4) < (long)ctx->GetU64(2)) ? 1 : 0));
                        _v8 = !(ctx->GetU64(3) == ctx->GetU64(0));
                        ctx->SetS32(5, (int)Read32(ctx, ram, (uint)ctx->GetS32(29) + 616));
                    } while (_v8);
                }
                // After the loop, slot 64/68 of the global object is called, with the object
                // pointer itself in register 5. The same call is made again near the end when the
                // slot 216/220 result is non-zero.
                ctx->SetS32(3, unchecked((int)4849664));
                ctx->SetS32(5, (int)Read32(ctx, ram, (uint)ctx->GetS32(3) + 1832));
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(5)));
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, (uint)ctx->GetS32(2) + 64));
                ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetS32(2) + 68));
                uint _t18 = (uint)ctx->GetS32(3);
                ctx->SetU64(31, (ulong)1453044);
                ctx->SetS32(4, (int)ctx->GetS32(5) + (int)ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_t18, ctx, ram);
                // Builds a descriptor at sp+48..sp+79 for slot 200/204 of the global object. It
                // holds three zero words, halfwords 128 at sp+64 and 64 at sp+66, and zero
                // halfwords at sp+68 and sp+70. Bytes 1, 0, 32, 0 go to sp+72..sp+75, and a second
                // base constant plus 1312 goes to sp+76. sp+64 is written first with 64, then with
                // 128, so the call sees 128.
                ctx->SetS32(4, 64);
                ctx->SetS32(6, 32);
                Write16(ctx, ram, (uint)ctx->GetS32(29) + 64, (ushort)ctx->GetU32(4));
                ctx->SetS32(2, unchecked((int)4915200));
                Write16(ctx, ram, (uint)ctx->GetS32(29) + 66, (ushort)ctx->GetU32(4));
                ctx->SetS32(7, 1);
                Write8(ctx, ram, (uint)ctx->GetS32(29) + 74, (byte)ctx->GetU32(6));
                ctx->SetS32(2, (int)ctx->GetS32(2) + 1312);
                ctx->SetS32(3, unchecked((int)128));
                ctx->SetS32(4, unchecked((int)4849664));
                ctx->SetS32(6, (int)Read32(ctx, ram, (uint)ctx->GetS32(4) + 1832));
                ctx->SetS32(5, (int)ctx->GetS32(29) + 48);
                Write8(ctx, ram, (uint)ctx->GetS32(29) + 72, (byte)ctx->GetU32(7));
                Write32(ctx, ram, (uint)ctx->GetS32(29) + 76, ctx->GetU32(2));
                Write16(ctx, ram, (uint)ctx->GetS32(29) + 64, (ushort)ctx->GetU32(3));
                Write32(ctx, ram, (uint)ctx->GetS32(29) + 48, ctx->GetU32(0));
                Write32(ctx, ram, (uint)ctx->GetS32(29) + 52, ctx->GetU32(0));
                Write32(ctx, ram, (uint)ctx->GetS32(29) + 56, ctx->GetU32(0));
                Write8(ctx, ram, (uint)ctx->GetS32(29) + 75, (byte)ctx->GetU32(0));
                Write16(ctx, ram, (uint)ctx->GetS32(29) + 70, (ushort)ctx->GetU32(0));
                Write8(ctx, ram, (uint)ctx->GetS32(29) + 73, (byte)ctx->GetU32(0));
                Write16(ctx, ram, (uint)ctx->GetS32(29) + 68, (ushort)ctx->GetU32(0));
                ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetS32(6)));
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, (uint)ctx->GetS32(3) + 200));
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(3) + 204));
                uint _t19 = (uint)ctx->GetS32(2);
                ctx->SetU64(31, (ulong)1453152);
                ctx->SetS32(4, (int)ctx->GetS32(6) + (int)ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_t19, ctx, ram);
                // The result is kept in register 17. The word at offset 144 of the sp+632 object
                // is saved at sp+648. That object's table is found at its own offset 32, and slot
                // 80/84 is called with register 17.
                ctx->SetS32(5, (int)Read32(ctx, ram, (uint)ctx->GetS32(29) + 632));
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, (int)Read32(ctx, ram, (uint)ctx->GetS32(5) + 144));
                Write32(ctx, ram, (uint)ctx->GetS32(29) + 648, ctx->GetU32(5));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(6, (int)Read32(ctx, ram, (uint)ctx->GetS32(29) + 648));
                ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetS32(6) + 32));
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, (uint)ctx->GetS32(3) + 80));
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(3) + 84));
                uint _t20 = (uint)ctx->GetS32(2);
                ctx->SetU64(31, (ulong)1453196);
                ctx->SetS32(4, (int)ctx->GetS32(6) + (int)ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_t20, ctx, ram);
                // A zero register 17 skips all remaining work, including the closing calls, and
                // goes to L11 with register 23 already copied into register 2.
                bool _v15 = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(23) + ctx->GetU64(0));
                if (_v15)
                {
                    goto L11;
                }
                // Clears sp+656, which counts cells whose second byte is zero. The result of
                // sub_004642F8 is kept at sp+652 and later passed back, together with register 17,
                // to sub_00464350. Slot 56/60 of register 17's table (found at its offset 36) is
                // then called with 1.
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, (ulong)1453216);
                Write32(ctx, ram, (uint)ctx->GetS32(29) + 656, ctx->GetU32(0));
                sub_004642F8(ctx, ram);
                Write32(ctx, ram, (uint)ctx->GetS32(29) + 652, ctx->GetU32(2));
                ctx->SetS32(5, 1);
                ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetS32(17) + 36));
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, (uint)ctx->GetS32(3) + 56));
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(3) + 60));
                uint _t21 = (uint)ctx->GetS32(2);
                ctx->SetU64(31, (ulong)1453244);
                ctx->SetS32(4, (int)ctx->GetS32(17) + (int)ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_t21, ctx, ram);
                // Computes the box centre with CvtWS. x is the halfword at offset 8 of the
                // register 30 structure times (the sp+620 argument divided by the float at offset
                // 0). y uses the halfword at offset 10, the sp+624 argument and the float at
                // offset 4 in the same way. For argument 100, float 200.0 and halfword 64, x is
                // 32. The word at offset 24 is the half-size r.
                ctx->SetFpuBits(2, Read32(ctx, ram, (uint)ctx->GetS32(29) + 620));
                ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                ctx->SetFpuBits(0, Read32(ctx, ram, (uint)ctx->GetS32(30)));
                ctx->SetFpuBits(3, Read32(ctx, ram, (uint)ctx->GetS32(29) + 624));
                ctx->F[3] = Ps2Float.CvtSW((int)ctx->GetFpuBits(3));
                ctx->SetFpuBits(1, Read32(ctx, ram, (uint)ctx->GetS32(30) + 4));
                ctx->SetZ32(3, Read16(ctx, ram, (uint)ctx->GetS32(30) + 8));
                ctx->SetU64(12, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->F[2] = Ps2Float.Div(ctx->F[2], ctx->F[0]);
                ctx->SetZ32(2, Read16(ctx, ram, (uint)ctx->GetS32(30) + 10));
                ctx->F[3] = Ps2Float.Div(ctx->F[3], ctx->F[1]);
                ctx->SetS32(10, (int)Read32(ctx, ram, (uint)ctx->GetS32(30) + 24));
                ctx->SetFpuBits(0, ctx->GetU32(3));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                // sp+568 and sp+584 hold zero as the lower clamps. The halfwords at offsets 8 and
                // 10 minus one, stored at sp+580 and sp+596, are the upper clamps.
                Write32(ctx, ram, (uint)ctx->GetS32(29) + 576, ctx->GetU32(0));
                ctx->SetFpuBits(1, ctx->GetU32(2));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                Write32(ctx, ram, (uint)ctx->GetS32(29) + 588, ctx->GetU32(0));
                Write32(ctx, ram, (uint)ctx->GetS32(29) + 592, ctx->GetU32(0));
                ctx->SetS32(13, (int)ctx->GetS32(29) + 568);
                Write32(ctx, ram, (uint)ctx->GetS32(29) + 568, ctx->GetU32(0));
                ctx->SetS32(7, (int)ctx->GetS32(29) + 572);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                ctx->SetS32(14, (int)ctx->GetS32(29) + 576);
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
                ctx->SetZ32(5, Read16(ctx, ram, (uint)ctx->GetS32(30) + 8));
                ctx->SetZ32(8, Read16(ctx, ram, (uint)ctx->GetS32(30) + 10));
                ctx->SetS32(9, (int)ctx->GetS32(29) + 580);
                ctx->SetFpuBits(2, (uint)(int)Ps2Float.CvtWS(ctx->F[0]));
                ctx->SetS32(4, (int)ctx->GetFpuBits(2));
                ctx->SetS32(5, (int)ctx->GetS32(5) + -1);
                ctx->SetFpuBits(0, (uint)(int)Ps2Float.CvtWS(ctx->F[1]));
                ctx->SetS32(6, (int)ctx->GetFpuBits(0));
                ctx->SetS32(8, (int)ctx->GetS32(8) + -1);
                ctx->SetS32(15, (int)ctx->GetS32(29) + 584);
                ctx->SetS32(11, (int)ctx->GetS32(29) + 588);
                // Clamping works by pointer: each candidate is stored in a frame word, and the
                // conditional moves choose which slot is read back. The results are sp+572 =
                // max(0, x - r), sp+576 = min(x + r, W - 1), sp+588 = max(0, y - r) and sp+592 =
                // min(y + r, H - 1). W and H are the halfwords at offsets 8 and 10. With x 32, r 4
                // and W 64, the columns run 28 to 36; with x 2 they run 0 to 6.
                ctx->SetS32(2, (int)((int)ctx->GetS32(4) - (int)ctx->GetS32(10)));
                ctx->SetS32(16, (int)ctx->GetS32(29) + 592);
                Write32(ctx, ram, (uint)ctx->GetS32(29) + 572, ctx->GetU32(2));
                ctx->SetU64(3, (long)ctx->GetU64(12) < (long)ctx->GetU64(2) ? (ulong)1 : 0UL);
                if (ctx->GetU64(3) == 0UL)
                {
                    ctx->SetU64(7, (ulong)ctx->GetU64(13));
                }
                ctx->SetS32(4, (int)ctx->GetS32(4) + (int)ctx->GetS32(10));
                ctx->SetS32(13, (int)Read32(ctx, ram, (uint)ctx->GetS32(7)));
                ctx->SetU64(2, (ulong)(((long)ctx->GetU64(5) < (long)ctx->GetU64(4)) ? 1 : 0));
                Write32(ctx, ram, (uint)ctx->GetS32(29) + 576, ctx->GetU32(4));
                if (ctx->GetU64(2) == 0UL)
                {
                    ctx->SetU64(9, (ulong)ctx->GetU64(14));
                }
                Write32(ctx, ram, (uint)ctx->GetS32(29) + 572, ctx->GetU32(13));
                ctx->SetS32(7, (int)((int)ctx->GetS32(6) - (int)ctx->GetS32(10)));
                Write32(ctx, ram, (uint)ctx->GetS32(29) + 580, ctx->GetU32(5));
                ctx->SetS32(6, (int)ctx->GetS32(6) + (int)ctx->GetS32(10));
                ctx->SetU64(2, (ulong)(((long)ctx->GetU64(8) < (long)ctx->GetU64(6)) ? 1 : 0));
                ctx->SetU64(12, (ulong)(((long)ctx->GetU64(12) < (long)ctx->GetU64(7)) ? 1 : 0));
                ctx->SetS32(4, (int)Read32(ctx, ram, (uint)ctx->GetS32(9)));
                ctx->SetS32(3, (int)ctx->GetS32(29) + 596);
                Write32(ctx, ram, (uint)ctx->GetS32(29) + 588, ctx->GetU32(7));
                if (ctx->GetU64(2) == 0UL)
                {
                    ctx->SetU64(3, (ulong)ctx->GetU64(16));
                }
                Write32(ctx, ram, (uint)ctx->GetS32(29) + 576, ctx->GetU32(4));
                if (ctx->GetU64(12) == 0UL)
                {
                    ctx->SetU64(11, (ulong)ctx->GetU64(15));
                }
                Write32(ctx, ram, (uint)ctx->GetS32(29) + 584, ctx->GetU32(0));
                ctx->SetU64(19, ctx->GetU64(13) + ctx->GetU64(0));
                ctx->SetU64(4, (ulong)(((long)ctx->GetU64(4) < (long)ctx->GetU64(19)) ? 1 : 0));
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(11)));
                Write32(ctx, ram, (uint)ctx->GetS32(29) + 592, ctx->GetU32(6));
                Write32(ctx, ram, (uint)ctx->GetS32(29) + 588, ctx->GetU32(2));
                Write32(ctx, ram, (uint)ctx->GetS32(29) + 596, ctx->GetU32(8));
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(3)));
                // When the clamped column range is empty (the last column below the first), the
                // scan is skipped and the cell counter stays zero.
                bool _v16 = !(ctx->GetU64(4) == ctx->GetU64(0));
                Write32(ctx, ram, (uint)ctx->GetS32(29) + 592, ctx->GetU32(2));
                long _u1;
                if (!_v16)
                {
                    // In the outer loop, register 19 walks the columns from sp+572 to sp+576, and
                    // register 16 restarts at the first row (sp+588) for each column. Register 30,
                    // no longer needed for the structure pointer, holds the next column number.
                    ctx->SetS32(16, (int)Read32(ctx, ram, (uint)ctx->GetS32(29) + 588));
                    while (true)
                    {
                        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(29) + 592));
                        ctx->SetU64(2, (long)ctx->GetU64(2) < (long)ctx->GetU64(16) ? (ulong)1 : 0UL);
                        bool _v17 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(30, (int)((int)ctx->GetS32(19) + 1));
                        if (!_v17)
                        {
                            ctx->SetS32(22, unchecked((int)4294967295u));
                            ctx->SetS32(21, (int)ctx->GetS32(29) + 608);
                            ctx->SetS32(20, (int)ctx->GetS32(29) + 612);
                            ctx->SetS32(4, (int)ctx->GetS32(29) + 512);
                            bool _v18;
                            // Runs once per row in register 16. sub_0047C480 is called with
                            // sp+512, 0 and 4. Then slot 64/68 of register 17's table is called
                            // with 0 and the addresses sp+600 and sp+604, both zeroed first. The
                            // call returns a base address in register 2, and the word left at
                            // sp+600 serves as the row stride in bytes.
                            do
                            {
                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetU64(31, (ulong)1453588);
                                ctx->SetS32(6, unchecked((int)4));
                                sub_0047C480(ctx, ram);
                                ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetS32(17) + 36));
                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                Write32(ctx, ram, (uint)ctx->GetS32(29) + 600, ctx->GetU32(0));
                                ctx->SetS32(7, (int)ctx->GetS32(29) + 604);
                                ctx->SetS32(6, (int)ctx->GetS32(29) + 600);
                                ctx->SetS32(4, (int)(short)Read16(ctx, ram, (uint)ctx->GetS32(3) + 64));
                                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(3) + 68));
                                ctx->SetS32(4, (int)ctx->GetS32(17) + (int)ctx->GetS32(4));
                                uint _t22 = (uint)ctx->GetS32(2);
                                ctx->SetU64(31, (ulong)1453628);
                                Write32(ctx, ram, (uint)ctx->GetS32(29) + 604, ctx->GetU32(0));
                                RuntimeDispatcher.CallIndirect(_t22, ctx, ram);
                                // Divides the stride by 4, rounding toward zero: for a negative
                                // value, 3 is added before the arithmetic shift. The cell read is
                                // at base + ((stride/4) * row + column) * 4, so a stride of 256 at
                                // row 3, column 5 reads offset 788.
                                ctx->SetS32(4, (int)Read32(ctx, ram, (uint)ctx->GetS32(29) + 600));
                                ctx->SetU64(5, (long)ctx->GetS64(22) < (long)ctx->GetS64(4) ? (ulong)1 : 0UL);
                                ctx->SetS32(3, (int)ctx->GetS32(4) + 3);
                                if (ctx->GetU64(5) != 0UL)
                                {
                                    ctx->SetU64(3, (ulong)ctx->GetU64(4));
                                }
                                ctx->SetS32(3, (int)ctx->GetS32(3) >> 2);
                                _u1 = (long)(int)ctx->GetS32(3) * (long)(int)ctx->GetS32(16);
                                ctx->LO = (ulong)(int)_u1;
                                ctx->HI = (ulong)(int)(_u1 >> 32);
                                ctx->SetS32(4, (int)(int)_u1);
                                ctx->SetS32(3, (int)ctx->GetS32(4) + (int)ctx->GetS32(19));
                                ctx->SetS32(3, (int)((int)ctx->GetU32(3) << 2));
                                ctx->SetS32(3, (int)ctx->GetS32(3) + (int)ctx->GetS32(2));
                                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(3)));
                                // Splits the cell into bytes 0 to 3 and writes them in order to
                                // both sp+496..sp+499 and sp+512..sp+515. Register 7 keeps byte 1,
                                // which decides the path below.
                                ctx->SetU64(4, (ulong)((int)ctx->GetU64(2) & 65280));
                                ctx->SetS32(5, (int)ctx->GetU32(2) >>> 24);
                                ctx->SetS32(4, (int)((int)ctx->GetU32(4) >>> 8));
                                ctx->SetS32(3, (int)ctx->GetU32(2) >>> 16);
                                Write8(ctx, ram, (uint)ctx->GetS32(29) + 497, (byte)ctx->GetU32(4));
                                ctx->SetU64(3, (ulong)((int)ctx->GetU64(3) & 255));
                                ctx->SetU64(2, (ulong)((int)ctx->GetU64(2) & 255));
                                Write8(ctx, ram, (uint)ctx->GetS32(29) + 498, (byte)ctx->GetU32(3));
                                ctx->SetU64(7, (ulong)((int)ctx->GetU64(4) & 255));
                                Write8(ctx, ram, (uint)ctx->GetS32(29) + 496, (byte)ctx->GetU32(2));
                                Write8(ctx, ram, (uint)ctx->GetS32(29) + 499, (byte)ctx->GetU32(5));
                                Write8(ctx, ram, (uint)ctx->GetS32(29) + 512, (byte)ctx->GetU32(2));
                                Write8(ctx, ram, (uint)ctx->GetS32(29) + 513, (byte)ctx->GetU32(4));
                                Write8(ctx, ram, (uint)ctx->GetS32(29) + 514, (byte)ctx->GetU32(3));
                                bool _v19 = ctx->GetU64(7) == ctx->GetU64(0);
                                Write8(ctx, ram, (uint)ctx->GetS32(29) + 515, (byte)ctx->GetU32(5));
                                // A non-zero byte 1 advances the row, then searches j from 0 up to
                                // the count for the table entry min(j, 63) equal to byte 1.
                                // Register 6 ends with j, or -1 when nothing matches. Byte 1 equal
                                // to 5 matches j = 4 when the count is at least 4. A zero byte 1
                                // instead increments the counter at sp+656 and the row.
                                if (!_v19)
                                {
                                    ctx->SetS32(6, unchecked((int)4294967295u));
                                    Write32(ctx, ram, (uint)ctx->GetS32(29) + 608, ctx->GetU32(0));
                                    int _d2 = 1;
                                    ctx->SetS32(16, (int)ctx->GetS32(16) + 1);
                                    if (_d2 != 0) goto L7;
                                // L6 stores the next candidate j, and L7 reads it from sp+608. The
                                // search ends once j exceeds the count.
                                L6:;
                                    Write32(ctx, ram, (uint)ctx->GetS32(29) + 608, ctx->GetU32(2));
                                L7:;
                                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetS32(29) + 608));
                                    ctx->SetS32(5, (int)Read32(ctx, ram, (uint)ctx->GetS32(29) + 636));
                                    ctx->SetU64(2, (long)ctx->GetS64(5) < (long)ctx->GetS64(3) ? (ulong)1 : 0UL);
                                    bool _v20 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                    ctx->SetU64(5, (ulong)ctx->GetU64(3));
                                    if (!_v20)
                                    {
                                        ctx->SetU64(2, (ulong)ctx->GetU64(20));
                                        ctx->SetS32(3, unchecked((int)63));
                                        // The clamp to 63 reuses the pointer choice, with sp+612
                                        // holding 63. For j = 10 the value at sp+608 is read,
                                        // giving entry 11; for j above 63, entry 63 is read.
                                        ctx->SetU64(4, (long)ctx->GetS64(3) < (long)ctx->GetS64(5) ? (ulong)1 : 0UL);
                                        Write32(ctx, ram, (uint)ctx->GetS32(29) + 612, ctx->GetU32(3));
                                        if (ctx->GetU64(4) == 0UL)
                                        {
                                            ctx->SetU64(2, (ulong)ctx->GetU64(21));
                                        }
                                        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetS32(2)));
                                        ctx->SetS32(3, (int)((int)ctx->GetU32(3) << 1));
                                        ctx->SetS32(2, (int)ctx->GetS32(29) + (int)ctx->GetS32(3));
                                        ctx->SetZ32(4, Read16(ctx, ram, (uint)ctx->GetS32(2) + 368));
                                        bool _v21 = !(ctx->GetU64(4) == ctx->GetU64(7));
                                        ctx->SetS32(2, (int)ctx->GetS32(5) + 1);
                                        if (_v21)
                                        {
                                            goto L6;
                                        }
                                        ctx->SetU64(6, (ulong)ctx->GetU64(5));
                                    }
                                    // A match with j below the count names the register 5 list
                                    // entry at start + j*4. A result of -1, or j equal to the
                                    // count, leaves the cell with no effect.
                                    bool _v22 = ctx->GetU64(6) == ctx->GetU64(22);
                                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetS32(29) + 636));
                                    if (_v22)
                                    {
                                        goto L8;
                                    }
                                    ctx->SetU64(2, (long)ctx->GetS64(6) < (long)ctx->GetS64(3) ? (ulong)1 : 0UL);
                                    bool _v23 = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetS32(4, (int)Read32(ctx, ram, (uint)ctx->GetS32(29) + 616));
                                    if (_v23)
                                    {
                                        goto L8;
                                    }
                                    // Searches the register 23 list for that entry pointer,
                                    // scanning its words from the start word to the end word.
                                    // Register 5 ends at the match or at the end.
                                    ctx->SetS32(2, (int)((int)ctx->GetU32(6) << 2));
                                    ctx->SetS32(7, (int)Read32(ctx, ram, (uint)ctx->GetS32(23) + 4));
                                    ctx->SetU64(8, ctx->GetU64(2) + ctx->GetU64(0));
                                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetS32(4)));
                                    ctx->SetS32(5, (int)Read32(ctx, ram, (uint)ctx->GetS32(23)));
                                    ctx->SetU64(4, ctx->GetU64(7) + ctx->GetU64(0));
                                    ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                                    bool _v24 = ctx->GetU64(5) == ctx->GetU64(4);
                                    ctx->SetS32(2, (int)ctx->GetS32(3) + (int)ctx->GetS32(2));
                                    if (!_v24)
                                    {
                                        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetS32(2)));
                                        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(5)));
                                        if (!(ctx->GetU64(2) == ctx->GetU64(3)))
                                        {
                                            ctx->SetS32(5, (int)ctx->GetS32(5) + 4);
                                            while (true)
                                            {
                                                if (ctx->GetU64(5) == ctx->GetU64(7))
                                                {
                                                    break;
                                                }
                                                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(5)));
                                                if (ctx->GetU64(2) == ctx->GetU64(3))
                                                {
                                                    break;
                                                }
                                                ctx->SetS32(5, (int)ctx->GetS32(5) + 4);
                                            }
                                        }
                                    }
                                    // When the pointer is already present, nothing is added.
                                    // Otherwise, if the end is below the capacity word at offset
                                    // 8, the pointer is stored at the end and the end word
                                    // advances by 4. When the list is full, sub_00174778 is called
                                    // instead, with the list, the end position and the address of
                                    // the register 5 list entry.
                                    bool _v25 = !(ctx->GetU64(5) == ctx->GetU64(4));
                                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(29) + 592));
                                    if (_v25)
                                    {
                                        goto L9;
                                    }
                                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(23) + 8));
                                    // This is an unsigned compare of the end pointer with the
                                    // capacity word; equality means there is no room left.
                                    ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? (ulong)1 : 0UL);
                                    bool _v26 = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetS32(6, (int)ctx->GetS32(6) + (int)ctx->GetS32(8));
                                    if (!_v26)
                                    {
                                        ctx->SetS32(2, (int)ctx->GetS32(5) + 4);
                                        Write32(ctx, ram, (uint)ctx->GetS32(23) + 4, ctx->GetU32(2));
                                        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetS32(6)));
                                        int _d3 = 1;
                                        Write32(ctx, ram, (uint)ctx->GetS32(5), ctx->GetU32(3));
                                        if (_d3 != 0) goto L8;
                                    }
                                    ctx->SetU64(31, (ulong)1453980);
                                    ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                                    sub_00174778(ctx, ram);
                                    int _d4 = 1;
                                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(29) + 592));
                                    if (_d4 != 0) goto L9;
                                }
                                ctx->SetS32(5, (int)Read32(ctx, ram, (uint)ctx->GetS32(29) + 656));
                                ctx->SetS32(16, (int)ctx->GetS32(16) + 1);
                                ctx->SetS32(5, (int)ctx->GetS32(5) + 1);
                                Write32(ctx, ram, (uint)ctx->GetS32(29) + 656, ctx->GetU32(5));
                            // L8 reloads the last row, and L9 keeps looping while register 16 has
                            // not passed it.
                            L8:;
                                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(29) + 592));
                            L9:;
                                ctx->SetU64(2, (long)ctx->GetU64(2) < (long)ctx->GetU64(16) ? (ulong)1 : 0UL);
                                _v18 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(4, (int)ctx->GetS32(29) + 512);
                            } while (_v18);
                        }
                        // After each column, the next column number moves from register 30 to
                        // register 19. The scan ends once it passes the last column at sp+576.
                        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(29) + 576));
                        ctx->SetU64(19, ctx->GetU64(30) + ctx->GetU64(0));
                        ctx->SetU64(2, (long)ctx->GetU64(2) < (long)ctx->GetU64(19) ? (ulong)1 : 0UL);
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            break;
                        }
                        ctx->SetS32(16, (int)Read32(ctx, ram, (uint)ctx->GetS32(29) + 588));
                    }
                }
                // Compares the count of zero-second-byte cells, as a float, with the box area
                // scaled by f1, which is loaded from a fixed bit pattern. Each span is inclusive,
                // so it adds 1, and a 9 by 9 box has area 81. When the scaled area is less than
                // the count, the word at the address passed in register 10 is set to 1; otherwise
                // that word is not written.
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(29) + 576));
                ctx->SetFpuBits(2, Read32(ctx, ram, (uint)ctx->GetS32(29) + 656));
                ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                ctx->SetS32(4, (int)Read32(ctx, ram, (uint)ctx->GetS32(29) + 572));
                ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetS32(29) + 592));
                ctx->SetS32(5, (int)Read32(ctx, ram, (uint)ctx->GetS32(29) + 588));
                ctx->SetS32(2, (int)((int)ctx->GetS32(2) - (int)ctx->GetS32(4)));
                ctx->SetS32(2, (int)ctx->GetS32(2) + 1);
                ctx->SetS32(1, unchecked((int)1056964608));
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(3, (int)((int)ctx->GetS32(3) - (int)ctx->GetS32(5)));
                ctx->SetS32(3, (int)ctx->GetS32(3) + 1);
                long _v27 = (long)(int)ctx->GetS32(2) * (long)(int)ctx->GetS32(3);
                ctx->LO = (ulong)(int)_v27;
                ctx->HI = (ulong)(int)(_v27 >> 32);
                ctx->SetS32(2, (int)(int)_v27);
                ctx->SetFpuBits(0, ctx->GetU32(2));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                // The compare result goes to Cop1Condition, the emulated FPU condition flag, which
                // the branch then tests.
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[2]);
                bool _v28 = !ctx->Cop1Condition;
                ctx->SetS32(6, (int)Read32(ctx, ram, (uint)ctx->GetS32(29) + 628));
                if (!_v28)
                {
                    ctx->SetS32(2, unchecked((int)1));
                    Write32(ctx, ram, (uint)ctx->GetS32(6), ctx->GetU32(2));
                }
                // Slot 112/116 of register 17's table is called. Then sub_00464350 is called with
                // register 17 and the value saved at sp+652 from sub_004642F8.
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(17) + 36));
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, (uint)ctx->GetS32(2) + 112));
                ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetS32(2) + 116));
                uint _t23 = (uint)ctx->GetS32(3);
                ctx->SetU64(31, (ulong)1454152);
                ctx->SetS32(4, (int)ctx->GetS32(17) + (int)ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_t23, ctx, ram);
                ctx->SetS32(5, (int)Read32(ctx, ram, (uint)ctx->GetS32(29) + 652));
                ctx->SetU64(31, (ulong)1454164);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00464350(ctx, ram);
                // Calls slots 216/220 and 208/212 of the global object, both with register 17. The
                // first result is kept in register 16, and the slot 64/68 call on the global
                // object is repeated only when that result is non-zero.
                bool _v29 = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetS32(2, unchecked((int)4849664));
                if (!_v29)
                {
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(6, (int)Read32(ctx, ram, (uint)ctx->GetS32(2) + 1832));
                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetS32(6)));
                    ctx->SetS32(4, (int)(short)Read16(ctx, ram, (uint)ctx->GetS32(3) + 216));
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(3) + 220));
                    uint _t24 = (uint)ctx->GetS32(2);
                    ctx->SetU64(31, (ulong)1454200);
                    ctx->SetS32(4, (int)ctx->GetS32(6) + (int)ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(_t24, ctx, ram);
                    ctx->SetS32(3, unchecked((int)4849664));
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(6, (int)Read32(ctx, ram, (uint)ctx->GetS32(3) + 1832));
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(6)));
                    ctx->SetS32(4, (int)(short)Read16(ctx, ram, (uint)ctx->GetS32(2) + 208));
                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetS32(2) + 212));
                    uint _t25 = (uint)ctx->GetS32(3);
                    ctx->SetU64(31, (ulong)1454236);
                    ctx->SetS32(4, (int)ctx->GetS32(6) + (int)ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(_t25, ctx, ram);
                    if (ctx->GetU64(16) == ctx->GetU64(0))
                    {
                        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetS32(18) + 96));
                        goto L10;
                    }
                    ctx->SetS32(4, unchecked((int)4849664));
                    ctx->SetS32(5, (int)Read32(ctx, ram, (uint)ctx->GetS32(4) + 1832));
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(5)));
                    ctx->SetS32(4, (int)(short)Read16(ctx, ram, (uint)ctx->GetS32(2) + 64));
                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetS32(2) + 68));
                    uint _t26 = (uint)ctx->GetS32(3);
                    ctx->SetU64(31, (ulong)1454272);
                    ctx->SetS32(4, (int)ctx->GetS32(5) + (int)ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(_t26, ctx, ram);
                }
                ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetS32(18) + 96));
            // L10 begins the closing calls: slot 496/500 of register 18's table and slot 48/52 of
            // the sp+632 object's offset 156 table, both called with 0 and 5.
            L10:;
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(6, unchecked((int)5));
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, (uint)ctx->GetS32(3) + 496));
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(3) + 500));
                uint _t27 = (uint)ctx->GetS32(2);
                ctx->SetU64(31, (ulong)1454300);
                ctx->SetS32(4, (int)ctx->GetS32(18) + (int)ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_t27, ctx, ram);
                ctx->SetS32(5, (int)Read32(ctx, ram, (uint)ctx->GetS32(29) + 632));
                ctx->SetS32(6, unchecked((int)5));
                ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetS32(5) + 156));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, (uint)ctx->GetS32(3) + 48));
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(3) + 52));
                ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetS32(29) + 632));
                uint _t28 = (uint)ctx->GetS32(2);
                ctx->SetU64(31, (ulong)1454336);
                ctx->SetS32(4, (int)ctx->GetS32(3) + (int)ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_t28, ctx, ram);
                // Repeats the earlier slot 16/20 call on the sp+632 object with register 18. It
                // then calls slot 232/236 of the global object with the sp+648 pointer, and slot
                // 152/156 with register 18.
                ctx->SetS32(4, (int)Read32(ctx, ram, (uint)ctx->GetS32(29) + 632));
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(6, (int)Read32(ctx, ram, (uint)ctx->GetS32(29) + 632));
                ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetS32(4) + 156));
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, (uint)ctx->GetS32(3) + 16));
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(3) + 20));
                uint _t29 = (uint)ctx->GetS32(2);
                ctx->SetU64(31, (ulong)1454368);
                ctx->SetS32(4, (int)ctx->GetS32(6) + (int)ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_t29, ctx, ram);
                ctx->SetS32(2, unchecked((int)4849664));
                ctx->SetS32(5, (int)Read32(ctx, ram, (uint)ctx->GetS32(29) + 648));
                ctx->SetS32(6, (int)Read32(ctx, ram, (uint)ctx->GetS32(2) + 1832));
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(6)));
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, (uint)ctx->GetS32(2) + 232));
                ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetS32(2) + 236));
                uint _t30 = (uint)ctx->GetS32(3);
                ctx->SetU64(31, (ulong)1454400);
                ctx->SetS32(4, (int)ctx->GetS32(6) + (int)ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_t30, ctx, ram);
                ctx->SetS32(3, unchecked((int)4849664));
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(6, (int)Read32(ctx, ram, (uint)ctx->GetS32(3) + 1832));
                ctx->SetS32(3, (int)Read32(ctx, ram, (uint)ctx->GetS32(6)));
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, (uint)ctx->GetS32(3) + 152));
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)ctx->GetS32(3) + 156));
                uint _t31 = (uint)ctx->GetS32(2);
                ctx->SetU64(31, (ulong)1454432);
                ctx->SetS32(4, (int)ctx->GetS32(6) + (int)ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_t31, ctx, ram);
            }
            // Both the full path and the path where sub_0034A420 returned zero return the incoming
            // register 9 here.
            ctx->SetU64(2, ctx->GetU64(23) + ctx->GetU64(0));
        L11:;
            // Restores every saved register from the slots used in the prologue, and closes the
            // frame by adding 848.
            ctx->SetVec(16, Read128(ctx, ram, (uint)ctx->GetS32(29) + 816));
            ctx->SetVec(17, Read128(ctx, ram, (uint)ctx->GetS32(29) + 800));
            ctx->SetVec(18, Read128(ctx, ram, (uint)ctx->GetS32(29) + 784));
            ctx->SetVec(19, Read128(ctx, ram, (uint)ctx->GetS32(29) + 768));
            ctx->SetVec(20, Read128(ctx, ram, (uint)ctx->GetS32(29) + 752));
            ctx->SetVec(21, Read128(ctx, ram, (uint)ctx->GetS32(29) + 736));
            ctx->SetVec(22, Read128(ctx, ram, (uint)ctx->GetS32(29) + 720));
            ctx->SetVec(23, Read128(ctx, ram, (uint)ctx->GetS32(29) + 704));
            ctx->SetVec(30, Read128(ctx, ram, (uint)ctx->GetS32(29) + 688));
            ctx->SetU64(31, (ulong)Read64(ctx, ram, (uint)ctx->GetS32(29) + 672));
            ctx->SetFpuBits(21, Read32(ctx, ram, (uint)ctx->GetS32(29) + 840));
            ctx->SetFpuBits(20, Read32(ctx, ram, (uint)ctx->GetS32(29) + 832));
            ctx->SetS32(29, (int)ctx->GetS32(29) + 848);
            // OnReturn receives register 31 as reloaded from sp+672, so changes that callees made
            // to register 31 do not reach the caller.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}

/*
 * Runs a three-phase job against a 0x16008-byte object that it allocates, with register 29 as the
 * stack pointer, register 31 as the return address and registers 16–23 and 30 saved in a
 * 0x140-byte frame. The first phase calls setup routines with the word at 0x004924B8 and the
 * caller's argument, then scans the object's slot array and dispatches on a per-slot type code.
 * The second phase sets up a buffer at the frame base and runs a grid pass that visits every
 * interior cell (row and column both from 1 to count−2) through a cursor at sp+0x40. The third
 * phase clears three fields, calls teardown routines in roughly the reverse order of setup,
 * releases the object if it is non-zero, and restores the saved registers before returning through
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes one argument in register 4 and keeps it at sp+0x94, because later calls overwrite
    /// register 4; it is reloaded from there as the second argument (register 5) for each call that
    /// needs it.
    /// </summary>
    public static unsafe void sub_0032C500(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this entry address, none of the body runs.
        if (RuntimeDispatcher.CheckEntry(0x0032C500u, ctx, ram)) return;

        // The frame must stay 0x140 bytes, because the same offsets are used in the epilogue where
        // 0x140 is added back.
        ctx->SetS32(29, ctx->GetS32(29) - 0x140);
        // Adding register 0 is used throughout as a copy or clear, since register 0 reads as zero
        // under the MIPS convention; here registers 6 and 7 become zero arguments for the first
        // call.
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x94u, ctx->GetU32(4));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x130u, ctx->GetVec(16));
        // Register 16 keeps 0x00490000 only for the setup calls, so 0x24B8 added to it gives the
        // word at 0x004924B8.
        ctx->SetS32(16, 0x00490000);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x94u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x24B8u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x110u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xF0u, ctx->GetVec(20));
        // Register 18 is the slot index for the scan below and starts at zero.
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xE0u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x120u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x100u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xD0u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xC0u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xB0u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0xA0u, ctx->GetU64(31));
        // Before each call, register 31 is loaded with the address to resume at, so the callee's
        // return goes through RuntimeDispatcher.OnReturn to the right place.
        ctx->SetU64(31, 0x0032C558ul);
        ctx->SetS32(21, 0x00510000);
        sub_0020B040(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x94u));
        ctx->SetU64(31, 0x0032C564ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x24B8u));
        sub_00252978(ctx, ram);
        ctx->SetS32(4, 0x00010000);
        ctx->SetU64(31, 0x0032C570ul);
        // 0x00010000 | 0x6008 gives 0x16008, the size passed to sub_003C03B0; its result in
        // register 2 is passed on to sub_0034B780.
        ctx->SetU64(4, ctx->GetU64(4) | 0x6008ul);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 0x0032C578ul);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_0034B780(ctx, ram);
        // The object from sub_0034B780 is kept at sp+0x98, because every later call clobbers
        // register 2; the scan and teardown reload it from there.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x98u, ctx->GetU32(2));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x24B8u));
        ctx->SetU64(31, 0x0032C588ul);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_0032D6D0(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x24B8u));
        ctx->SetU64(31, 0x0032C594ul);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x94u));
        sub_00252978(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x98u));
        ctx->SetS32(2, 0x00010000);
        // The slot count lives at object + 0x10000 + 0x6004, that is object + 0x16004.
        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x6004u));
        // A count of zero or less skips the scan entirely, so the loop body never runs with an
        // empty or negative count.
        bool noEntries = ctx->GetS64(3) <= 0L;
        // Register 20 gets the address of the local word at sp+0x90, which is passed to
        // sub_00256290 in register 8; the word is read back at sp+0x90 afterwards.
        ctx->SetS32(20, ctx->GetS32(29) + 0x90);
        if (!noEntries)
        {
            ctx->SetS32(3, 0x1C);
            bool moreEntries;
            do
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x98u));
                // The product is also stored in LO and HI as a multiply does, with the low and
                // high 32 bits each sign-extended; for index 3 the offset is 3 × 0x1C = 0x54.
                long offset = (long)ctx->GetS32(18) * (long)ctx->GetS32(3);
                ctx->LO = (ulong)(int)offset;
                ctx->HI = (ulong)(int)(offset >> 32);
                ctx->SetS32(3, (int)offset);
                ctx->SetU64(2, ctx->GetU64(0) | 0x8018ul);
                // Slots are 0x1C bytes apart starting at object + 0x8018, so slot 3's pointer is
                // read from object + 0x806C.
                ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                bool emptySlot = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(3, 0x00010000);
                if (!emptySlot)
                {
                    // A slot pointer of zero, or a zero word at pointer + 0x38, skips the slot and
                    // goes straight to the index increment.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x38u));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        // The type code is a signed halfword at offset 0x12 of the record found
                        // through pointer + 0x38.
                        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x12u));
                        // The comparison is unsigned on the sign-extended value, so a negative
                        // code is far above 0x23 and is rejected along with codes 35 and up; only
                        // 0 through 34 pass.
                        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 0x23ul ? 1 : 0));
                        bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, 0x004E0000);
                        if (!outOfRange)
                        {
                            // The jump table starts at 0x004E0000 − 0x6290 = 0x004D9D70, and type
                            // 5 reads its target from 0x004D9D84.
                            ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                            ctx->SetS32(2, ctx->GetS32(2) - 0x6290);
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                            uint target = ctx->GetU32(4);
                            switch (target)
                            {
                                // This target re-addresses the slot from object + 0x8000 so that
                                // offset 0x18 reaches the same pointer word, then calls
                                // sub_0032BD70 with the record's word at 0x1C and the record
                                // itself.
                                case 0x0032C604u:
                                    ctx->SetS32(2, 0x1C);
                                    ctx->SetU64(3, ctx->GetU64(0) | 0x8000ul);
                                    long entryOffset = (long)ctx->GetS32(18) * (long)ctx->GetS32(2);
                                    ctx->LO = (ulong)(int)entryOffset;
                                    ctx->HI = (ulong)(int)(entryOffset >> 32);
                                    ctx->SetS32(17, (int)entryOffset);
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x98u));
                                    ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(3));
                                    ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(17));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x18u));
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x38u));
                                    ctx->SetU64(31, 0x0032C62Cul);
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x1Cu));
                                    sub_0032BD70(ctx, ram);
                                    bool notMatched = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetS32(3, ctx->GetS32(16) + ctx->GetS32(17));
                                    // A non-zero result writes 1 at object + 0x8000 + i × 0x1C +
                                    // 0x1C, four bytes after the slot's pointer word.
                                    if (!notMatched)
                                    {
                                        ctx->SetS32(2, 1);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x1Cu, ctx->GetU32(2));
                                    }
                                    break;
                                // This target does nothing for the slot.
                                case 0x0032C63Cu:
                                    break;
                                default:
                                    // Any other target hands control to
                                    // RuntimeDispatcher.JumpIndirect, and this method returns
                                    // immediately after it without running the rest of its body.
                                    RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                                    return;
                            }
                            // The reload is needed because the 0x0032C604 branch uses register 4
                            // as an argument; the count lookup below adds 0x10000 to register 4.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x98u));
                        }
                        ctx->SetS32(3, 0x00010000);
                    }
                }
                ctx->SetS32(18, ctx->GetS32(18) + 1);
                ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x6004u));
                // The count is re-read on every iteration, so a callee that changes it also
                // changes how many slots are visited.
                ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(2) ? 1 : 0));
                moreEntries = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, 0x1C);
            } while (moreEntries);
        }
        // Register 30 starts at 1 as the pass number, and the frame base (sp) is handed to
        // sub_001E2AC0 as a buffer used by the grid steps.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0032C668ul);
        ctx->SetS32(30, 1);
        sub_001E2AC0(ctx, ram);
        ctx->SetS32(2, 0x00510000);
        ctx->SetS32(3, 0x00490000);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA680u));
        // 0x53490000 | 0x4D49 gives the constant 0x53494D49 in register 6, which is passed
        // together with the signed halfword at 0x004924C4 in register 7.
        ctx->SetS32(6, 0x53490000);
        ctx->SetS32(2, 0x00490000);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x24B8u));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x24C4u));
        ctx->SetU64(8, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(6) | 0x4D49ul);
        ctx->SetU64(31, 0x0032C694ul);
        // Register 21 still holds 0x00510000, so this reads 0x0050A6A0 after the 32-bit wrap; the
        // value stays in register 19 as the grid handle for the rest of the method.
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0xFFFFA6A0u));
        sub_00256290(ctx, ram);
        ctx->SetS32(3, 0x00490000);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0xFFFFA6A0u));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x24B8u));
        ctx->SetU64(31, 0x0032C6A8ul);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x90u));
        sub_001C4E30(ctx, ram);
        // Register 22 points at a second frame buffer at sp+0x50, and register 21 (the row) starts
        // at 1.
        ctx->SetS32(22, ctx->GetS32(29) + 0x50);
        ctx->SetS32(21, 1);
        bool morePasses;
        do
        {
            ctx->SetS32(4, ctx->GetS32(30) + 1);
            // The next pass number is stored at sp+0x9C because register 4 is reused by every call
            // in the loops.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x9Cu, ctx->GetU32(4));
            while (true)
            {
                ctx->SetU64(31, 0x0032C778ul);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_001E4380(ctx, ram);
                ctx->SetS32(2, ctx->GetS32(2) - 1);
                // Rows run while row < count − 1, where count comes from sub_001E4380, so a count
                // of 5 visits rows 1, 2 and 3 and a count of 2 or less visits none.
                ctx->SetU64(2, (ulong)(ctx->GetS64(21) < ctx->GetS64(2) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(20, 1);
                // Register 23 holds row + 1, so the row advances after the column loop even though
                // register 21 is only copied back when that loop ends.
                ctx->SetS32(23, ctx->GetS32(21) + 1);
                while (true)
                {
                    ctx->SetU64(31, 0x0032C75Cul);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_001E4378(ctx, ram);
                    ctx->SetS32(2, ctx->GetS32(2) - 1);
                    // Columns use the same interior bound, taking their count from sub_001E4378
                    // and starting register 20 at 1.
                    ctx->SetU64(2, (ulong)(ctx->GetS64(20) < ctx->GetS64(2) ? 1 : 0));
                    bool moreCells = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(18, ctx->GetS32(29) + 0x40);
                    if (!moreCells) break;

                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(30) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0032C6DCul);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    // Builds the cursor at sp+0x40 from the column, the row and the pass number.
                    sub_00248B20(ctx, ram);
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x20u));
                    ctx->SetU64(31, 0x0032C6E8ul);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_00248DB8(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0032C6F4ul);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_00248DC0(ctx, ram);
                    // The cell byte is reached as table[s0] + v0, where the table is the word at
                    // offset 0xC of the record at grid + 0x20, and s0 and v0 are the two cursor
                    // values returned by sub_00248DB8 and sub_00248DC0.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xCu));
                    ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
                    ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(4));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                    // When bit 0x20 of the cell byte is set, the three processing calls are
                    // skipped and the cursor is only advanced.
                    ctx->SetU64(2, ctx->GetU64(2) & 0x20ul);
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    }
                    else
                    {
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x0032C728ul);
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                        // Processing calls sub_001E4480 on the cursor, then sub_001E2AF0 with the
                        // buffer at sp+0x50 and the frame-base buffer, then sub_001C5910 with both
                        // the cursor and the sp+0x50 buffer.
                        sub_001E4480(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x0032C734ul);
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_001E2AF0(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x0032C744ul);
                        ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
                        sub_001C5910(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    }
                    ctx->SetU64(31, 0x0032C750ul);
                    ctx->SetS32(5, 2);
                    // Both branches end here with the cursor in register 4 and a second argument
                    // of 2.
                    sub_00248BE0(ctx, ram);
                    ctx->SetS32(20, ctx->GetS32(20) + 1);
                }
                ctx->SetU64(21, ctx->GetU64(23) + ctx->GetU64(0));
            }
            ctx->SetS32(30, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x9Cu));
            // Because the pass number starts at 1, the stored value is 2 and 2 < 2 fails, so a
            // single pass runs unless a callee changes the word at sp+0x9C.
            ctx->SetU64(2, (ulong)(ctx->GetS64(30) < 2L ? 1 : 0));
            morePasses = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(21, 1);
        } while (morePasses);
        ctx->SetS32(3, 0x00510000);
        ctx->SetS32(4, 0x00490000);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFA680u));
        ctx->SetS32(6, 0x53490000);
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 0x24C4u));
        ctx->SetU64(6, ctx->GetU64(6) | 0x4D49ul);
        // Two words and a halfword of the record at 0x0050A680 are cleared before it is passed to
        // sub_00256350 with the same constant and halfword used before the grid pass.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0xB4u, ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0xB0u, ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 0x64u, (ushort)ctx->GetU32(0));
        ctx->SetS32(2, 0x00490000);
        // The word at sp+0x90 is passed in register 8, as it was to sub_001C4E30.
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x90u));
        ctx->SetU64(31, 0x0032C7D0ul);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x24B8u));
        sub_00256350(ctx, ram);
        ctx->SetS32(3, 0x00490000);
        ctx->SetS32(2, 0x00490000);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x24B8u));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0032C7E8ul);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x24C0u));
        sub_001E41A8(ctx, ram);
        ctx->SetS32(3, 0x00490000);
        ctx->SetS32(2, 0x00490000);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x24C0u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x98u));
        ctx->SetU64(31, 0x0032C800ul);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x24B8u));
        sub_0032D820(ctx, ram);
        ctx->SetS32(3, 0x00490000);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x94u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x24B8u));
        ctx->SetU64(31, 0x0032C814ul);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // This teardown call and the next one take the same word at 0x004924B8 and the caller's
        // argument as the first two setup calls.
        sub_0020B598(ctx, ram);
        ctx->SetS32(2, 0x00490000);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x94u));
        ctx->SetU64(31, 0x0032C824ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x24B8u));
        sub_0020BE20(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x98u));
        // A zero object pointer skips the sub_0034B800 call, which otherwise gets the object and
        // the value 3.
        bool noObject = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
        if (!noObject)
        {
            ctx->SetU64(31, 0x0032C838ul);
            ctx->SetS32(5, 3);
            sub_0034B800(ctx, ram);
        }
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0032C844ul);
        ctx->SetS32(5, 2);
        // The frame-base buffer is released with a second argument of 2, after which the saved
        // registers come back from the same offsets used in the prologue.
        sub_001E2B20(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x130u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x120u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x110u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x100u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xF0u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xE0u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xD0u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xC0u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xB0u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0xA0u));
        ctx->SetS32(29, ctx->GetS32(29) + 0x140);
        // Control returns through the dispatcher using the restored register 31 rather than a
        // plain C# return value.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
